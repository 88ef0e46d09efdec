/*
 * Runs a rating prompt whose buttons are matched by raycasting through HudCamera on press and
 * release. DugmeSad and DugmeNormal act like Escape, sending Reklame with "Rate" to Komunikacija
 * and switching KontrolaSve to screen "0"; DugmeHappy switches to screen "6" and sends nothing to
 * Komunikacija. Every button first plays sound 18.
 */
using UnityEngine;

public class Rate1Ekran : MonoBehaviour {

	string rez;
	public Camera HudCamera;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// While Komunikacija.Chartboost is set, Escape only sends SkloniChartboost and stays
			// on this screen.
			if(!Komunikacija.Chartboost)
			{
				GameObject.Find("Komunikacija").SendMessage("Reklame", "Rate");
				GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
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
			// A tap counts only when the release hits the same object as the press.
			if(rez == gore)
			{
				if(gore == "DugmeSad")
				{
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18); 
					GameObject.Find("Komunikacija").SendMessage("Reklame", "Rate");
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}
					
				else if(gore == "DugmeNormal")
					{
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18); 
						GameObject.Find("Komunikacija").SendMessage("Reklame", "Rate");
						GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
					}
					else if(gore == "DugmeHappy")
						{
							GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18); 
							GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","6");
		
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
		return string.Empty;
	}
}
