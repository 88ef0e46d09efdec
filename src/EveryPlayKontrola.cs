/*
 * Drives an Everyplay record button. The button shows only where recording is supported, the
 * Animator's snima flag follows the static snimaSe, and a press toggles recording. Stopping tags
 * the clip with a title and then opens the sharing dialog. The title is a random English line when
 * the saved language is Engleski, and otherwise comes from the XMLParser.
 */
using UnityEngine;
using System.Collections;

public class EveryPlayKontrola : MonoBehaviour {
	/// <summary>
	/// Static, so every instance shares the recording state and it persists across scene loads.
	/// </summary>
	public static bool snimaSe = false;
	public Animator recordIco;
	
	public GameObject recordDugme;
	public XMLParser xml;
	string[] NaziviKlipova = {"Make a unique Xmas card and send it to your friends!!","Merry Christmas and Happy New Year!","Santa Claus is one of the best games during the festivities!","This Santa repeats everything you say and it’s so fun!!"};

	// Use this for initialization
	void Start () {
		StartCoroutine("Provera");
		
	}
	
	void ProveriEvery() {
		if(Everyplay.IsSupported() == true && Everyplay.IsRecordingSupported() == true){
		
				Debug.Log("************ Podrzan KAMKORDE ********** " + Everyplay.IsSupported());
				recordDugme.SetActive(true);
			}	else {
				Debug.Log("************ Nije Podrzan KAMKORDE ********** " + Everyplay.IsSupported());
				recordDugme.SetActive(false);
			}
	
	
	
			if(snimaSe) {
				recordIco.SetBool("snima",true);
			}else {
				recordIco.SetBool("snima",false);
			}
	}

/// <summary>
/// Runs ProveriEvery at about 0, 1, 2 and 6 seconds after Start, so a later change in reported
/// support still updates the button.
/// </summary>
IEnumerator	 Provera() {
	ProveriEvery();
	yield return new WaitForSeconds(1f);
	ProveriEvery();
	yield return new WaitForSeconds(1f);
	ProveriEvery();
	yield return new WaitForSeconds(4f);
	ProveriEvery();	
}

	public void UpaliloSeDugme()
{
	if(snimaSe) {
					recordIco.SetBool("snima",true);
				}else {
					recordIco.SetBool("snima",false);
				}

}
	
	public void SnimanjeDugme() {
	if(snimaSe) {
		ZaustaviSnimanje();
	} else {
	PokreniSnimanje();
	}
	}
	
	public void PokreniSnimanje() {
	
	snimaSe = true;
	recordIco.SetBool("snima",true);
	Everyplay.StartRecording();
	}

	public void ZaustaviSnimanje() {
	if(GameObject.Find("Komunikacija") != null) {
		GameObject.Find("Komunikacija").SendMessage("OnemoguciResume");
	}
	snimaSe = false;
	recordIco.SetBool("snima",false);
	Everyplay.StopRecording();
	if(PlayerPrefs.GetString("jezik") == "Engleski"){
		Everyplay.SetMetadata("Santa",NaziviKlipova[Random.Range(0,NaziviKlipova.Length)]);
	} else {
			Everyplay.SetMetadata("Santa",xml.VratiMiIme());
	}
	Everyplay.ShowSharingModal();
	}

}
