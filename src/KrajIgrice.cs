/*
 * End-of-game screen. On start it logs the event through the Komunikacija object and, on every
 * second start, asks for ads after a short delay. Each frame it handles the back key and buttons
 * hit by a raycast.
 */
using UnityEngine;
using System.Collections;

public class KrajIgrice : MonoBehaviour {

	private string rez;
	public int KojaIgrica;
	public GameObject Crno;
	public GameObject Loader;

	/// <summary>
	/// This is static, so the count survives scene reloads. Starting at 1, the first end screen
	/// raises it to 2 and plays ads, and the next raises it to 3 and skips them.
	/// </summary>
	public static  int BrojSmrti=1;
	void Start () {
		GameObject.Find("Komunikacija").SendMessage("LogujDogadjaj","KrajIgrice:"+Application.loadedLevelName);
		BrojSmrti++;
		
		if (BrojSmrti%2==0) { //svaki drugi put
			StartCoroutine("PustiReklame");
		}
    }
	IEnumerator PustiReklame(){
		yield return new WaitForSeconds(0.44f);
		GameObject.Find("Komunikacija").SendMessage("Reklame","KrajMiniIgrice");
	}
	
	void Update () {
		if (Input.GetKeyUp(KeyCode.Escape))
		{	
			// While an ad is up, the back key closes the ad instead of leaving.
			if (!Komunikacija.Chartboost) {
				KontrolaEkrana.izIgrica=true;
				Loader.SetActive(true);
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
			// A button acts only if the press and the release hit the same object name, so
			// dragging off a button cancels it.
			if (rez==rez2) {
				if (rez2=="LeaderBoardSve") {
					Debug.Log ("Otvori leaderboard za ovu igicu");
					GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().ShowLeaderBoard(KojaIgrica);
				} else if (rez2=="Restart") {
					Application.LoadLevel(Application.loadedLevel);
				} else if (rez2=="Quit") {
					KontrolaEkrana.izIgrica=true;
					Loader.SetActive(true);
				}
			}
		} 

	}
	
	void AnimateButton(GameObject btn,int Onoff){
	}
	
	string RaycastFunct(Vector3 tach){
		RaycastHit HitObj;
		// Returns the name of the first collider within 30 units, or an empty string when nothing
		// is hit.
		Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if(Physics.Raycast(ray, out HitObj, 30)) {
			return HitObj.transform.name;
		} else {
			return string.Empty;
		}
	}

}
