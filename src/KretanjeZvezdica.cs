/*
 * Moves toward target at speed units per second and destroys its object 0.8 seconds after each
 * enable, whether or not it arrived.
 */
using UnityEngine;
using System.Collections;

public class KretanjeZvezdica : MonoBehaviour {
	 public Vector3 target;
	public float speed;

	void OnEnable()
	{
		StartCoroutine("UnistiSe");
	}

	IEnumerator UnistiSe()
	{
		yield return new WaitForSeconds(0.8f);
		Destroy(this.gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		float step = speed * Time.deltaTime;   
        transform.position = Vector3.MoveTowards(transform.position,target,step);
	}
}
