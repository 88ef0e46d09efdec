/*
 * Handles input for a screen with a single OKDugme button. Escape returns to KontrolaSve screen
 * "1", or sends SkloniChartboost while Komunikacija.Chartboost is true. A press and release over
 * OKDugme, found by HudCamera raycasts, plays a sound and also returns to screen "1".
 */
using UnityEngine;

public class CreditsEkran : MonoBehaviour {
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
			// Logs the name hit on release; it is empty when the ray met nothing.
			Debug.Log("gore:"+rez1);
			if(rez==rez1){
				if(rez1=="OKDugme"){
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","1");
				}
			}
		}
	}
	
	void AnimateButton(GameObject btn,int Onoff){
		
		
	}
	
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
