/*
 * Hop reports the end of one round to the Kontrola object.
 */
using UnityEngine;

public class ZavrshioSkok : MonoBehaviour {

	public void Hop () {
		GameObject.Find("Kontrola").SendMessage("KrajJedne");
	}

}
