/*
 * Handles a screen with one OK button: Escape or a tap on OKDugme switches KontrolaSve to screen
 * "0" when Komunikacija.ImaVolume is set, otherwise to "11". A tap counts only when the press and
 * release raycasts through HudCamera hit the same object.
 */
using UnityEngine;

public class ObjashnjenjeEkran : MonoBehaviour {

	string rez;
	public Camera HudCamera;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// With Komunikacija.Chartboost set, Escape only sends SkloniChartboost and stays on
			// this screen.
			if(!Komunikacija.Chartboost)
			{
				if(Komunikacija.ImaVolume)
				{
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}
				else
				{
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","11");
				}
			}
			else
			{
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
		}
		if( Input.GetMouseButtonDown(0) )
		{
			rez = RaycastFunct(Input.mousePosition);
		}
		else if(Input.GetMouseButtonUp(0) && rez != string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			string gore = RaycastFunct(Input.mousePosition);
			Debug.Log("gore:"+gore);
			if(rez == gore)
			{
				if(gore == "OKDugme"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
						if(Komunikacija.ImaVolume){
								GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
						}
						else
						{
							GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","11");
						}
				}
			}
		}
	}
	
	void AnimateButton(GameObject btn,int  Onoff)
	{
	}
	
	
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit = new RaycastHit();
		
		Ray ray = HudCamera.ScreenPointToRay(tach+Vector3.forward*4.71f);        
		if (Physics.Raycast(ray, out hit, 30f)) 
		{
			return  hit.transform.name;
		}
		// A miss returns an empty string, which makes the release branch ignore the tap.
		return string.Empty;
	}
}
