/*
 * Shows one screen at a time from Ekrani, chosen by an index string. On Start it picks the first
 * screen from PlayerPrefs, the Komunikacija statics and the izIgrica and PrviPut flags.
 * NemaMikrofon makes a similar choice from the saved Sesija count and its argument.
 */
using UnityEngine;
using System.Collections;

public class KontrolaEkrana : MonoBehaviour {
	public GameObject[] Ekrani;
	public static bool izIgrica;
	public GameObject Loader;
	string poruka="ima";
	public static bool PrviPut=true;
	void Start () {
		// Checks run in order: with no PrikazaoObjashnjenje key, screen 7 shows. No volume and no
		// PrikazaoVolume key gives 11, session 4 gives 5, and izIgrica gives 10 with the loader.
		// Otherwise screen 0 shows, sending Reklame Pocetak only while PrviPut is true.
		if(PlayerPrefs.HasKey("PrikazaoObjashnjenje")){
			if(!Komunikacija.ImaVolume && !PlayerPrefs.HasKey("PrikazaoVolume"))
			{
				UkljuciEkran("11");
			}
			else if(Komunikacija.sesija==4){
					Komunikacija.sesija=5;
					UkljuciEkran("5");
				}
				else{
					if(izIgrica){
						UkljuciEkran("10");
						Loader.SetActive(true);
						StartCoroutine("SacekajIUgasiloader");
						
					}
				
			else if(PrviPut){
						PrviPut=false;
						if(GameObject.Find("Komunikacija")!=null){	
							GameObject.Find("Komunikacija").SendMessage("Reklame","Pocetak");
						}
						UkljuciEkran("0");
					}
					else{
						
							UkljuciEkran("0");
						
					}
				}
			}
		else{
			PlayerPrefs.SetString("PrikazaoObjashnjenje","aaa");
			UkljuciEkran("7");
		}
		// Reset so the screen-10 route applies to one Start only.
		izIgrica=false;
	}
	IEnumerator SacekajIUgasiloader() {
		yield return new WaitForSeconds(0.4f);
		Loader.SetActive(false);
	}
	public void UkljuciEkran(string ek){
		// int.Parse throws on non-numeric text, and an index outside Ekrani turns every screen
		// off.
		int broj=int.Parse(ek);
		for(int i=0;i<Ekrani.Length;i++){
			if(i==broj){
				Ekrani[i].SetActive(true);
			}
			else{
				Ekrani[i].SetActive(false);
			}
		}
	}
	public void NemaMikrofon(string pom){
		poruka=pom;
		if(PlayerPrefs.GetInt("Sesija",0)==4){
			PlayerPrefs.SetInt("Sesija",5);
			UkljuciEkran("5");
		}
		else if(PlayerPrefs.GetInt("Sesija")==0){
			PlayerPrefs.SetInt("Sesija",1);
			UkljuciEkran("7");
		}
		else if(poruka=="ima"){
			UkljuciEkran("0");
		}
		else{
			UkljuciEkran("8");
		}
	}
}
