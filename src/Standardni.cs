/*
 * Controls whether kovceg is visible. From session 2 on, and while no odgledaoJedanVideo key
 * exists, enabling asks Komunikacija one second later to check for a video. ProverioVideo then
 * shows kovceg only for the reply "ima" and hides it otherwise.
 */
using UnityEngine;

public class Standardni : MonoBehaviour {

	public GameObject kovceg;

	public void Odgledao()
	{
		Debug.Log("odgledaoVideo");
		kovceg.SetActive(false);
	}

	public void ProverioVideo(string pom)
	{
		if(pom=="ima")
		{
		 if(!kovceg.activeInHierarchy)
			{
				kovceg.SetActive(true);
			}
		}
		else
		{
			kovceg.SetActive(false);
		}
	}

	void OnEnable()
	{
		int sesija = PlayerPrefs.GetInt("Sesija");
		Debug.Log("Sesija je: "+sesija);
		if(!PlayerPrefs.HasKey("odgledaoJedanVideo") && sesija > 1)
		{
			Invoke("Proveri",1f);
		}

	}

	void Proveri()
	{
		if(GameObject.Find("Komunikacija")!=null)

			GameObject.Find("Komunikacija").SendMessage("ProveriVideokovceg");
	}

	void OnDisable()
	{
		kovceg.SetActive(false);
	}
}
