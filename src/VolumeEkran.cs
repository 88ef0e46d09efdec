/*
 * Volume notice screen. Start records the PrikazaoVolume key. Escape, or a click whose press and
 * release hit the same collider, returns to screen "0" through KontrolaSve, and the click also
 * plays sound 18. While Chartboost is open, Escape sends SkloniChartboost instead.
 */
using UnityEngine;
public class VolumeEkran : MonoBehaviour {
	private string rez;
	public Camera HudCamera;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetString("PrikazaoVolume","aaa");

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(!Komunikacija.Chartboost)
				GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
			else
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
		}

		if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
		}
		else if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			string zad = RaycastFunct(Input.mousePosition);
			Debug.Log("gore:"+zad);
			if(rez == zad)
			{
				GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
				GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
			}
		}
	}
	void AnimateButton(GameObject btn,int Onoff)
	{
		
	}
	private string RaycastFunct(Vector3 tach)
	{
		Ray ray;
		RaycastHit hit;
		
		// Rays come from HudCamera rather than Camera.main, so only colliders in that camera's
		// view within 30 units count.
		ray = HudCamera.ScreenPointToRay(tach+ Vector3.forward*4.71f) ;
		if (Physics.Raycast( ray, out hit, 30.0f )){
			return hit.transform.name;
		}
		return string.Empty;
	}
}
