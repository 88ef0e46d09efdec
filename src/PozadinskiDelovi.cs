/*
 * Once no camera renders it and it lies below the main camera, sends IdiGore to its parent.
 */
using UnityEngine;

public class PozadinskiDelovi : MonoBehaviour {
	
	void OnBecameInvisible()
	{
		Debug.Log("nestao");
		if(transform.position.y < Camera.main.transform.position.y)      {
			transform.parent.SendMessage("IdiGore");
		}
	}
}
