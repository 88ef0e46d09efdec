/*
 * Screen switcher. Start shows Ekrani[1], and UkljuciEkran parses its string argument as an index
 * and leaves only that entry active.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GlavnaSve : MonoBehaviour {

	
	public GameObject[] Ekrani;


	// Use this for initialization
	void Start () {
			Ekrani [1].SetActive (true);
	}

	public void UkljuciEkran(string pom)
	{
		// int.Parse throws on non-numeric text, and an index outside the array turns every screen
		// off.
		int a = int.Parse(pom);
		for(int i=0;i<Ekrani.Length;i++)
		{
			if(i==a)
				Ekrani[i].SetActive(true);
			else Ekrani[i].SetActive(false);

		}
	}
}
