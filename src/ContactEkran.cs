/*
 * Handles Escape and clicks for a screen of share and contact buttons. Escape asks KontrolaSve to
 * show screen "1", or sends SkloniChartboost to Komunikacija while Komunikacija.Chartboost is set.
 * A click counts only when press and release hit the same collider, found by a raycast through
 * HudCamera. The collider's name then plays sound 18 through ZvuciSve and either switches screens
 * or sends a matching Komunikacija message such as Facebook or Mail. Every call goes through
 * GameObject.Find and SendMessage, so the named objects must be active in the scene.
 */
using UnityEngine;

public class ContactEkran : MonoBehaviour {
	/// <summary>
	/// Name of the collider hit on mouse down, kept until release.
	/// </summary>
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
			// Equal names mean press and release landed on one button; for example, down on Dugme1
			// and up on Dugme2 does nothing.
			if(rez==rez1){
				if(rez1=="DugmeX"){
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","1");
				}
				else if(rez1=="Dugme1"){
					Debug.Log("face");
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("Komunikacija").SendMessage("Facebook","aaa");
				}
				else if(rez1=="Dugme2"){
					Debug.Log("tweet");
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("Komunikacija").SendMessage("Twitter","aaa");
				}
				else if(rez1=="Dugme3"){
					Debug.Log("share");
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("Komunikacija").SendMessage("Share","aaa");
				}
				else if(rez1=="Dugme4"){
					Debug.Log("mail");
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("Komunikacija").SendMessage("Mail","aaa");
				}
				else if(rez1=="Dugme5"){
					Debug.Log("rate");
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("Komunikacija").SendMessage("Rate","aaa");
				}
			}
		}
	}
	
	void AnimateButton(GameObject btn,int Onoff){
		
		
	}
	
	/// <summary>
	/// Returns the name of the nearest collider within 30 units along HudCamera's ray, or
	/// string.Empty on a miss, which Update treats as no press.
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
