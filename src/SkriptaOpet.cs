/*
 * Any trigger entry tells the Kontrola object that one round ended.
 */
using UnityEngine;

public class SkriptaOpet : MonoBehaviour {

	void Start () {
	}

	void OnTriggerEnter(Collider other) {
		GameObject.Find("Kontrola").SendMessage("KrajJedne");
	}

}
