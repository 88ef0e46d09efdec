/*
 * Controls a pause screen. Escape sets time scale back to 1, shows HUD and deactivates this
 * screen's object. Taps are matched by raycasting through Camera.main on press and release:
 * Restart reloads the current level, Quit sets KontrolaEkrana.izIgrica and shows Loader, and
 * Resume shows HUD and sends Odpauziraj to kobeGlavni.
 */
using UnityEngine;
using System.Collections;

 public class PauzaJump : MonoBehaviour {

	string rez;
	public GameObject HUD;
	bool poceoUcitavanje = false;
	public GameObject Loader;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyUp(KeyCode.Escape))
		{   
			Time.timeScale=1.0f;
			HUD.SetActive(true);
			this.gameObject.SetActive(false);
		}
		if(Input.GetMouseButtonDown(0))   
		{
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty)
			{
				AnimateButton(GameObject.Find(rez),1);		
			}
		}
		else if (Input.GetMouseButtonUp(0) && rez != string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);	
		    string gore = RaycastFunct(Input.mousePosition);
			if(rez == gore)
			{
				if(gore=="Restart"){		
					// Time.timeScale carries over across level loads, so it is set to 1 before
					// reloading rather than passed into the new level.
					Time.timeScale=1.0f;		
					StartCoroutine("UcitajPrvi");
									}
				else if(gore=="Quit"){
						KontrolaEkrana.izIgrica = true;
						Time.timeScale=1.0f;
						StartCoroutine("UcitajDrugi");					
				}
				else if(gore=="Resume"){
					// Unlike Escape, Resume neither resets time scale nor deactivates this object
					// here.
					HUD.SetActive(true);				
					GameObject.Find("kobeGlavni").SendMessage("Odpauziraj");
				}
			}
		}
	}

	IEnumerator UcitajPrvi()
	{
		poceoUcitavanje = true;

			yield return null;
			Pudla.Mrtav=false;		
			Application.LoadLevel(Application.loadedLevel);		

	}

	IEnumerator UcitajDrugi()
	{
		poceoUcitavanje = true;
		
		yield return null;
		Pudla.Mrtav=false;		
		Loader.SetActive(true);
		
	}
	
	void AnimateButton(GameObject btn,int  Onoff)
	{
	}
	
	
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit = new RaycastHit();
		
		Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);        
		if (Physics.Raycast(ray, out hit, 30f)) 
		{
			return  hit.transform.name;
		}
		return string.Empty;
	}
	
}
