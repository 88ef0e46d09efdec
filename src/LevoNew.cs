/*
 * Snaps this object's x to the HUD camera's left screen edge.
 */
using UnityEngine;

public class LevoNew : MonoBehaviour {
	public Camera HudKamera;

	void Awake () {
		transform.position=new Vector3(HudKamera.ScreenToWorldPoint(new Vector3(0,0)).x,transform.position.y,transform.position.z);
	}
}
