/*
 * Sends Pauziraj to kobeGlavni when PauzaDugme is pressed and released under the same raycast,
 * unless Pudla.Mrtav is set. Unlike the screen scripts, it casts through Camera.main and calls
 * AnimateButton on press as well.
 */
using UnityEngine;

public class HudSkripta : MonoBehaviour {
	string rez;
	void Start () {
	
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			rez=RaycastFunct(Input.mousePosition);
			if(rez!=string.Empty){
				AnimateButton(GameObject.Find(rez),1);
			}
		}
		else  if(Input.GetMouseButtonUp(0) && rez!=string.Empty){
			AnimateButton(GameObject.Find(rez),2);
			string rez1=RaycastFunct(Input.mousePosition);
			if(rez==rez1){
				if(rez1=="PauzaDugme" && !Pudla.Mrtav){
					GameObject.Find("kobeGlavni").SendMessage("Pauziraj");					
				}
			}
		}
	}
	
	void AnimateButton(GameObject btn,int Onoff){
		
		
	}
	
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;  
		Ray ray =Camera.main.ScreenPointToRay((tach+new Vector3(0f,0f,4.71f)));
		if (Physics.Raycast(ray, out hit, 30f))
		{   
			return hit.transform.name; 
		}
		return string.Empty;
	}
}
