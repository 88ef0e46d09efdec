/*
 * Pause menu. The back key or Resume restores time scale and the HUD and hides this menu. If an ad
 * is showing, the back key dismisses the ad instead. Restart and Quit need a press and a release
 * over the same button.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {
	
	private string rez;

	public GameObject HUD;
	public bool JesteGravitu;
	public bool landscape;
	public GameObject Crno;
	public GameObject Loader;

	void Start () {
	}

	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape))
		{	
			if (!Komunikacija.Chartboost) {
				Time.timeScale=1;
				HUD.SetActive(true);
				gameObject.SetActive(false);
			} else {
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
		}
		
		if (Input.GetMouseButtonDown(0)) {
			rez=RaycastFunct(Input.mousePosition);
			
			if (rez!=string.Empty) {

				AnimateButton(GameObject.Find(rez),1);
			}
		} else if (Input.GetMouseButtonUp(0) && rez!=string.Empty) {
			
			AnimateButton(GameObject.Find(rez),2);

			string rez2=RaycastFunct(Input.mousePosition);
			if (rez==rez2) {
				if (rez2=="Restart"){
					// Time scale is reset before loading because it carries over scene loads and
					// would keep the new scene at the paused speed.
					Time.timeScale=1;
					Application.LoadLevel(Application.loadedLevel);
				} else if (rez2=="Quit"){
					KontrolaEkrana.izIgrica=true;
					// The black cover appears only in landscape, before the loader.
					if (landscape) {
						Crno.SetActive(true);
					}
					Time.timeScale=1;
					Loader.SetActive(true);
				} else if (rez2=="Resume"){
					Time.timeScale=1;
					HUD.SetActive(true);
					gameObject.SetActive(false);
				}
			}
		} 
	}
	
	void AnimateButton(GameObject btn,int Onoff){
	}
	
	string RaycastFunct(Vector3 tach){
		RaycastHit HitObj;
		Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if(Physics.Raycast(ray, out HitObj, 30)) {
			return HitObj.transform.name;
		} else {
			return string.Empty;
		}
	}


}
