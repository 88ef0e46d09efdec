/*
 * Runs a yes/no rating prompt, matching taps by raycasting through HudCamera on press and release.
 * Escape and DugmeNo send Reklame with "Rate" to Komunikacija, while DugmeYes sends Rate instead;
 * all three then switch KontrolaSve to screen "0", the buttons after playing sound 18.
 */
using UnityEngine;

public class  Rate2Ekran : MonoBehaviour {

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
			if(rez == gore)
			{
				if(gore == "DugmeNo")
				{
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18); 
					GameObject.Find("Komunikacija").SendMessage("Reklame", "Rate");
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}
				else if(gore == "DugmeYes")
				{
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("Komunikacija").SendMessage("Rate", "Rate");
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}
					
			}
		}
	}
	
	void AnimateButton(GameObject btn,int  Onoff)
	{
	}
	
	
	/// <summary>
	/// Returns the name of the first object hit within 30 units along the HudCamera ray, or an
	/// empty string on a miss.
	/// </summary>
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
