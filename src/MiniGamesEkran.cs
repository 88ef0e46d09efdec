/*
 * Runs a scrolling menu of game buttons. A press records the touched object's name, the time, and
 * the slider and pointer heights; while the button is held, the holder follows the pointer within
 * fixed bounds. A release counts as a tap only if the same object is hit again within 0.15 s. A
 * tap then plays sound 18 and either loads a scene by build index, passes a game name to
 * Komunikacija, or asks KontrolaSve to switch screens. Escape also switches screens, or closes
 * Chartboost when Komunikacija.Chartboost is set. Start sends LogujSe to the GooglePlay object on
 * the first launch only.
 */
using UnityEngine;
using System.Collections;

public class MiniGamesEkran : MonoBehaviour {
	private string rez;
	public Camera HudCamera;
	public Transform HolderSlider;
	/// <summary>
	/// Bounds for the holder's local y; GranicaGore is static and public, so other code can change
	/// the upper bound for every instance.
	/// </summary>
	private float PocetnaMis, PocetnaSlider, granicaDole = 0.65f;
	public static float GranicaGore = 5.58f;
	private bool PoceoScroll;
	/// <summary>
	/// Taken from realtimeSinceStartup, so Time.timeScale does not affect the tap window.
	/// </summary>
	private float Vreme;


	void Start () {
		// The counter is kept in PlayerPrefs, so it lasts across app runs: the login request is
		// sent on the very first start and never again once the count reaches 1.
		int brojLogovanja = PlayerPrefs.GetInt("brojLogovanja",0);
		if(brojLogovanja < 1){
			Debug.Log("zovem google log in");
			brojLogovanja++;
			PlayerPrefs.SetInt("brojLogovanja",brojLogovanja);
			GameObject.Find("GooglePlay").SendMessage("LogujSe");
		}
	}
	/// <summary>
	/// Runs the same check as Start after a 3 s delay.
	/// </summary>
	IEnumerator GoogleLog(){
		yield return new WaitForSeconds(3);
		int brojLogovanja = PlayerPrefs.GetInt("brojLogovanja",0);
		if(brojLogovanja < 1){
			Debug.Log("zovem google log in");
			brojLogovanja++;
			PlayerPrefs.SetInt("brojLogovanja",brojLogovanja);
			GameObject.Find("GooglePlay").SendMessage("LogujSe");
		}
	}

	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if(!Komunikacija.Chartboost){
				GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
			}else{
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
		}


		if (Input.GetMouseButtonDown (0)) { 
			rez = RaycastFunct (Input.mousePosition);

			Vreme = Time.realtimeSinceStartup;
			PocetnaSlider = HolderSlider.localPosition.y;
			// Pointer height in HudCamera world units, so the holder moves the same world distance
			// as the pointer.
			PocetnaMis = HudCamera.ScreenToWorldPoint (Input.mousePosition).y;
			PoceoScroll = true;
		}else if(Input.GetMouseButton(0)){
			if(PoceoScroll){
				// Example: with the slider at 2 and the pointer moved up 0.5 units, the target is
				// 2.5. Clamp keeps the target within 0.65 to 5.58, and MoveTowards moves at most
				// 0.4 units per frame, so a quick drag catches up over several frames.
				float HolderLocal = PocetnaSlider - (PocetnaMis - HudCamera.ScreenToWorldPoint(Input.mousePosition).y);
				HolderSlider.localPosition = Vector3.MoveTowards(HolderSlider.localPosition, 
				                                                 new Vector3(HolderSlider.localPosition.x,
				            Mathf.Clamp(HolderLocal,granicaDole,GranicaGore),
				            HolderSlider.localPosition.z), 0.4f);
			}
		}else if(Input.GetMouseButtonUp(0)){
			PoceoScroll = false;
			if(rez != string.Empty){
				AnimateButton(GameObject.Find(rez),2);
				string rez2 = RaycastFunct(Input.mousePosition);
				// Both checks must pass, so a press held longer than 0.15 s, or one that scrolled
				// off its button, opens nothing.
				if(rez == rez2 && Time.realtimeSinceStartup - Vreme < 0.15f){
					if(rez2 == "DugmeX"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						
						GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
					}else if(rez2 == "Igrica1"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						// Scene indices follow the build settings, so reordering scenes there
						// changes which game each button loads.
						Application.LoadLevel (5);
					}else if(rez2 == "Igrica2"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Application.LoadLevel (7);
					}else if(rez2 == "Igrica3"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Application.LoadLevel (3);
					}else if(rez2 == "Igrica4"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Application.LoadLevel (6);
					}else if(rez2 == "Igrica5"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Application.LoadLevel (4);
					}else if(rez2 == "Igrica6"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("Pig");
						// These buttons stay in this scene and pass a name to Komunikacija instead
						// of loading a level.
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","Pig");
					}else if(rez2 == "Igrica7"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("Monkey");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","Monkey");
					}else if(rez2 == "Igrica8"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("Cat");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","Cat");
					}else if(rez2 == "Igrica9"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("Dog");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","Dog");
					}else if(rez2 == "Igrica10"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("Bear");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","Bear");
					}else if(rez2 == "Igrica11"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("mydog");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","MyDog");
					}else if(rez2 == "Igrica12"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("mycat");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","MyCat");
					}else if(rez2 == "MyElly"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("MyElly");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","MyElly");
					}else if(rez2 == "MyGu"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("MyGu");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","MyGu");
					}else if(rez2 == "MyPinocchio"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						Debug.Log("MyPinocchio");
						GameObject.Find("Komunikacija").SendMessage("OtvoriIgricu","MyPinocchio");
					}else if(rez2 == "IgricaJelly"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						// Static flag set before loading, so it is already true when scene 8 or 9
						// starts.
						KontrolaEkrana.izIgrica = true;
						Application.LoadLevel(8);
					}else if(rez2 == "IgricaIksOks"){
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
						KontrolaEkrana.izIgrica = true;
						Application.LoadLevel(9);
					}
				}
			}
		}
	}

	void AnimateButton(GameObject btn, int Onoff){

	}

	string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		// Looks up objects by name like the model screen does, but through HudCamera with a
		// 30-unit range; an empty string means nothing was hit.
		if(Physics.Raycast(HudCamera.ScreenPointToRay(tach+Vector3.forward*4.71f),out hit,30f)){	
			return hit.transform.name;
		}else{
			return string.Empty;
		}
		
	}
}
