/*
 * Tutorial. Each tap release advances stanje and swaps the hint shown: middle, right, left, tap,
 * then the controls.
 */
using UnityEngine;

public class ObjasnjenjeWatch : MonoBehaviour {
	public GameObject Levo;
	public GameObject Desno;
	public GameObject Sredina;
	public GameObject Kontrola;
	public GameObject Tap;
	private int stanje=0;

	void Start () {
		Physics.gravity=new Vector3(0,-20,0);
		// A saved tutWatch key jumps straight to the final tap hint. The key is written when the
		// tutorial finishes.
		if (PlayerPrefs.HasKey("tutWatch")) {
			Sredina.SetActive(false);
			Tap.SetActive(true);
			stanje=3;
		}
	}

	void Update () {
		if (Input.GetMouseButtonUp(0)) {
			
			if (stanje==0) {
				Sredina.SetActive(false);
				Desno.SetActive(true);
			} else if (stanje==1) {
				Desno.SetActive(false);
				Levo.SetActive(true);
			} else if (stanje==2) {
				Levo.SetActive(false);
				Tap.SetActive(true);
			} else if (stanje==3) {
				Tap.SetActive(false);
				Kontrola.SetActive(true);
				gameObject.SetActive(false);
				PlayerPrefs.SetString("tutWatch","aa");
			}
			stanje++;

		}
	}
}
