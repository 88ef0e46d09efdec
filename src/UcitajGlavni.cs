using UnityEngine;

/// <summary>
/// The mini-game's Loader: once turned on, it covers the game and loads the main level.
/// </summary>
public class UcitajGlavni : MonoBehaviour {
	void Start () {
		Application.LoadLevel(2);
	}
}
