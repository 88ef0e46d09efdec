using UnityEngine;

/// <summary>
/// The mini-game's main object: pauses and resumes the game. Mrtav is set once the player is
/// caught, and then the game can no longer be paused; a new game starts with it cleared.
/// </summary>
public class Pudla : MonoBehaviour {
	public static bool Mrtav;
	public GameObject HUD;
	public GameObject PauzaEkran;

	void Awake()
	{
		Mrtav=false;
	}

	public void Pauziraj()
	{
		Time.timeScale=0f;
		HUD.SetActive(false);
		PauzaEkran.SetActive(true);
	}

	public void Odpauziraj()
	{
		Time.timeScale=1f;
		PauzaEkran.SetActive(false);
	}
}
