using UnityEngine;

/// <summary>
/// On "Kontrola": a caught player or the end of a round ends the game with the end screen.
/// </summary>
public class KontrolaIgre : MonoBehaviour {
	public GameObject HUD;
	public GameObject KrajEkran;

	public void Poginuo()
	{
		Pudla.Mrtav=true;
		KrajJedne();
	}

	public void KrajJedne()
	{
		HUD.SetActive(false);
		KrajEkran.SetActive(true);
	}
}
