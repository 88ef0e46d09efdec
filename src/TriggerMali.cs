/*
 * When an object whose name contains Veliki enters, this swaps the sprite for an effect, reports
 * the death and disables itself.
 */
using UnityEngine;

public class TriggerMali : MonoBehaviour {

	public GameObject Efekat;
	public GameObject Sprajt;

	void OnTriggerEnter (Collider other) {
		if (other.name.Contains("Veliki")) {
			Efekat.SetActive(true);
			Sprajt.SetActive(false);
			GameObject.Find ("Kontrola").SendMessage("Poginuo");
			GameObject.Find("PustiEfekat").SendMessage("PustiEff",transform.position);
			gameObject.SetActive(false);
		}
	}
}
