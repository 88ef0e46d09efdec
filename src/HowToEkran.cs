/*
 * Handles Escape and clicks for a screen whose buttons lead to other screens. Escape asks
 * KontrolaSve for screen "1", or sends SkloniChartboost to Komunikacija while
 * Komunikacija.Chartboost is set. A click counts only when press and release raycast through
 * HudCamera to the same object name. Each handled button plays sound 18 through ZvuciSve and then
 * switches screens by index string.
 */
using UnityEngine;

public class HowToEkran : MonoBehaviour {
	string rez;
	public Camera HudCamera;
	
	void Start () {
	
	}
	
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
            if (!Komunikacija.Chartboost)
            {
                GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran", "1");
            }
            else
            {
                GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
            }
			
		}
		if(Input.GetMouseButtonDown(0)){
			rez=RaycastFunct(Input.mousePosition);
		}
		else  if(Input.GetMouseButtonUp(0) && rez!=string.Empty){
			AnimateButton(GameObject.Find(rez),2);
			string rez1=RaycastFunct(Input.mousePosition);
			if(rez==rez1){
				if(rez1=="DugmeX"){
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","1");
				}
				else if(rez1=="DugmeGames"){
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","10");
				}
				else if(rez1=="DugmePozadina"){
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					// The four buttons all open screen "0" and differ only in the value, 1 to 4,
					// stored in the static StandardniEkran.izHowTo just before the switch.
					StandardniEkran.izHowTo=1;
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}
				else if(rez1=="DugmeVicevi"){
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					StandardniEkran.izHowTo=2;
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}
				else if(rez1=="DugmeCarols"){
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					StandardniEkran.izHowTo=3;
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}
				else if(rez1=="DugmeCards"){
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					StandardniEkran.izHowTo=4;
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}	
			}
		}
	}
	
	void AnimateButton(GameObject btn,int Onoff){
		
		
	}
	
	/// <summary>
	/// Returns the nearest hit name within 30 units, or string.Empty on a miss.
	/// </summary>
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;  
		Ray ray =HudCamera.ScreenPointToRay((tach+new Vector3(0f,0f,4.71f)));
		if (Physics.Raycast(ray, out hit, 30f))
		{   
			return hit.transform.name; 
		}
		return string.Empty;
	}
}
