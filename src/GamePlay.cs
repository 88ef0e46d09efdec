/*
 * Menu input handling. Escape activates loader. A click counts only when press and release raycast
 * onto the same named collider: Stats then sends screen "0" and Themes sends screen "2" to
 * UkljuciEkran on the object named GLAVNI.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
		string rez;
		
		// Use this for initialization
	public GameObject Manager;
	public GameObject loader;
		void Start () {
		Manager.SetActive (true);

		
		}
		// Update is called once per frame
		void Update () {
			if(Input.GetKeyUp(KeyCode.Escape))
			{
				loader.SetActive(true);
			}
		if(Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
		}
		if(Input.GetMouseButtonUp(0) && rez!=string.Empty)
		{
			string zad = RaycastFunct(Input.mousePosition);
			
			if(rez == zad)
			{
		
				if(zad=="Stats")
				{
					GameObject.Find("GLAVNI").SendMessage("UkljuciEkran","0");
				}
				if(zad=="Themes")
				{
					GameObject.Find("GLAVNI").SendMessage("UkljuciEkran","2");
				}


			}
		}
		}

		private string RaycastFunct(Vector3 tach)
		{
			Ray ray;
			RaycastHit hit;
			
			ray = Camera.main.ScreenPointToRay(tach + Vector3.forward*4.71f) ;
			// An empty string means nothing was hit within 30 units, and an empty press name makes
			// Update skip the release check.
			if (Physics.Raycast( ray, out hit, 30.0f )){
				return hit.transform.name;
			}
			return string.Empty;
			
		}
	}
