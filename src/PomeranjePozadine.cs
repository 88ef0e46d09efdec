using UnityEngine;

/// <summary>
/// The parent of a scrolling part: IdiGore moves it up by Korak, above the parts still in view.
/// </summary>
public class PomeranjePozadine : MonoBehaviour {
	public float Korak;

	public void IdiGore()
	{
		transform.position+=new Vector3(0,Korak,0);
	}
}
