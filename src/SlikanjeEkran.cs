/*
 * Shows a 140-character editable text area spanning Tacka1 to Tacka2 on HUDCamera, reloaded from
 * XMLParser.MerryPoruka on each enable, with a skin chosen by screen height.
 */
using UnityEngine;

public class SlikanjeEkran : MonoBehaviour {
	 public Transform Tacka1;
	 public Transform Tacka2;
	 public Camera HUDCamera;
	public GUISkin skinMali;
	public GUISkin skinVeliki;
	public GUISkin skinExtra;
	
	string stringToEdit= "Merry Christmas";
	
	
	void OnEnable()
	{
		stringToEdit = XMLParser.MerryPoruka;
	}
	void OnGUI () {
		Vector3 ekrana = HUDCamera.WorldToScreenPoint(Tacka1.position);
 		Vector3 ekran = HUDCamera.WorldToScreenPoint(Tacka2.position);
		if(Screen.height < 700)
		{
		// Screen y grows upward but GUI y downward, so y is flipped; Tacka1 must sit above and
		// left of Tacka2 for a positive size.
		stringToEdit = GUI.TextArea(new Rect(ekrana.x,Screen.height-ekrana.y,ekran.x-ekrana.x,-(ekran.y-ekrana.y)),stringToEdit,140,skinMali.textArea);
		}else if(Screen.height < 1000){
			stringToEdit = GUI.TextArea(new Rect(ekrana.x,Screen.height-ekrana.y,ekran.x-ekrana.x,-(ekran.y-ekrana.y)),stringToEdit,140,skinVeliki.textArea);
		}else{
			stringToEdit = GUI.TextArea(new Rect(ekrana.x,Screen.height-ekrana.y,ekran.x-ekrana.x,-(ekran.y-ekrana.y)),stringToEdit,140,skinExtra.textArea);
		}
	}
}
