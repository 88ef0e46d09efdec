/*
 * Writes the object's x position minus 10 to the Animator float Pozicija on Start and on every
 * enable, and in Update only when that value changes.
 */
using UnityEngine;

public class DugmePozicija : MonoBehaviour {
	float prethodnaPoz;
	public Animator Anim;
	void Start () {
		prethodnaPoz=transform.position.x-10;
		Anim.SetFloat("Pozicija",prethodnaPoz);
	}
	
	void OnEnable(){
		prethodnaPoz=transform.position.x-10;
		Anim.SetFloat("Pozicija",prethodnaPoz);
	}
	
	void Update () {
		if(transform.position.x-10!=prethodnaPoz){
			prethodnaPoz=transform.position.x-10;
			Anim.SetFloat("Pozicija",prethodnaPoz);
		}
	}
}
