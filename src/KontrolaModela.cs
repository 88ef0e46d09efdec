/*
 * Turns taps and drags on a character model into animations, sounds and short-lived props. On
 * press, RaycastFunct names the touched collider, and Update either records a gesture start or
 * remembers the name. On release it finishes the started gesture by comparing start and end
 * pointer positions against fractions of screen width. If instead the same collider is under the
 * pointer again, it treats the release as a tap and starts a reaction coroutine. Every animation
 * is an Animator integer set through PustiAnimaciju, which restarts Cekaj to bring the model back
 * to value 2 and later show SlushanjeObjekat. Coroutines are started and stopped by name, so
 * restarting one cancels its earlier run.
 */
using UnityEngine;
using System.Collections;

public class KontrolaModela : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it and it survives scene loads; while it is true, Cekaj
	/// skips both the reset to value 2 and the showing of SlushanjeObjekat.
	/// </summary>
	public static bool CarolsViceviActive;
	/// <summary>
	/// The tap handlers index entries 0 to 3, so the array needs at least four entries; Vatromett
	/// and Sviraj stop some of these clips.
	/// </summary>
	public AudioSource[] AmbientZvuci;
	/// <summary>
	/// Each press clears it, and Cekaj or ZakasniStomakGlava set it again; Cekaj shows
	/// SlushanjeObjekat only if it is still true after the final 0.8 s wait.
	/// </summary>
	private bool MozeSlushanje = false;
	public Animation Skaliranje;
	private string[] AnimSkaliranje = {"ScaleUp","ScaleDown","ScaleLeft","ScaleRight"};
	/// <summary>
	/// PustiAnimaciju indexes this by Animator value, and values up to 32 are passed in this class,
	/// so it needs at least 33 entries or that call throws.
	/// </summary>
	public float[] DuzineAnimacije;

	public Animator ModelAnimator;
	/// <summary>
	/// The names are hashed once so SetInteger does not hash a string on every call.
	/// </summary>
	private int AnimBrojkaPricanje = Animator.StringToHash ("PricanjeFloat"), AnimBrojkaAnimacije = Animator.StringToHash ("ModelAnimacija");
	public GameObject SlushanjeObjekat;
	/// <summary>
	/// A press sets one of these and the release reads them to pick which finisher runs; Cekaj and
	/// ZakasniStomakGlava also read them so they do not reset the model in the middle of a gesture.
	/// </summary>
	private bool SmejeSe = false, PoceoSwipe = false, PoceoStomak = false, PoceoGlavu = false,
 	PoceoSamarLevo = false, PoceoSamarDesno = false, PoceoGlavaPravo = false;
	private Vector3 PozicijaMisPocetna, PozicijaMisKrajnja;
	/// <summary>
	/// Sirina is the screen width in pixels, captured once in Start and used as the scale for every
	/// drag threshold.
	/// </summary>
	private float PozicijaX = 0f, VremeSwipe = 0f, Sirina, Visina;

	public GameObject Grudva, GrudvaOstatak, GrudvaSplat, Zvonce, Poklon, MlekoKeks,
	GrudvaGadjanje, SnegEfekat, Vatromet, VatrometNebo, Gitara, Usta, Natpiss;

	/// <summary>
	/// While false, Update ignores all input; OnemoguciKlik clears it, and OmoguciKlik or a
	/// finished Cekaj wait sets it back.
	/// </summary>
	bool mozeanimacija = true;

	/// <summary>
	/// Collider name from the last press; the release counts as a tap only if the same name is hit
	/// again.
	/// </summary>
	string rez = string.Empty;

	bool mozeVatra = true;

	/// <summary>
	/// Static, so only the first Start in the process plays opening value 1 and sound 5.
	/// </summary>
	public static bool PrviPutOvde = true;

	void Start () {
		Sirina = Screen.width;
		if(PrviPutOvde){
			PrviPutOvde = false;
			PustiAnimaciju(1);
			PustiZvuk(5);
		}
	}

	void OnEnable(){
		// PustiAnimaciju already starts a Cekaj with DuzineAnimacije[2], and this 1 s Cekaj runs
		// beside it, because StartCoroutine does not stop an earlier run that has the same name.
		PustiAnimaciju (2);
		StartCoroutine ("Cekaj", 1f);
		if(VatrometNebo.activeInHierarchy){
			VatrometNebo.SetActive(false);
		}
		GrudvaGadjanje.SetActive (false);
		SnegEfekat.SetActive (false);
		// Clears props and coroutines left over from before the object was disabled, so an
		// interrupted reaction does not come back half-finished.
		ZaustaviSve ();
	}

	void OnDisable(){

	}
	/// <summary>
	/// Stops the prop coroutines before hiding the props, because a coroutine still running would
	/// switch its prop back on after its next wait.
	/// </summary>
	void ZaustaviSve(){
		StopCoroutine ("Gadjaj");
		StopCoroutine ("GrudvaPravo");
		StopCoroutine ("ZvonceLevo");
		StopCoroutine ("ZvonceDesno");
		StopCoroutine ("Poklonn");
		StopCoroutine ("Mleko");
		StopCoroutine ("Vatromett");
		if(Poklon.activeInHierarchy){
			Poklon.SetActive(false);
		}
		if(Grudva.activeInHierarchy){
			Grudva.SetActive(false);
		}
		if(GrudvaOstatak.activeInHierarchy){
			GrudvaOstatak.SetActive(false);
		}
		if(MlekoKeks.activeInHierarchy){
			MlekoKeks.SetActive(false);
		}
		if(GrudvaGadjanje.activeInHierarchy){
			GrudvaGadjanje.SetActive(false);
		}
		if(Vatromet.activeInHierarchy){
			Vatromet.SetActive(false);
		}
		Usta.SetActive (false);
		Gitara.SetActive (false);
		Zvonce.SetActive (false);
		GrudvaSplat.SetActive (false);
		Natpiss.SetActive (false);
	}
	
	// Update is called once per frame


	void Update () {

		if(!mozeanimacija)
			return;
		if(Input.GetMouseButtonDown(0)){
			// Any new press hides SlushanjeObjekat and keeps it hidden until a later Cekaj run
			// sets MozeSlushanje again.
			MozeSlushanje = false;
			SlushanjeObjekat.SetActive(false);
			rez = RaycastFunct(Input.mousePosition);
			Debug.Log(rez);
			if(rez == "Stomak"){
				PocniStomak();
			}else if(rez=="GlavaLevoColl"){
				PocniSamarLevo();
			}else if(rez=="GlavaDesnoColl"){
				PocniSamarDesno();
			}else if(rez=="GlavaSredinaColl"){
				// A head-center press sets no finisher flag, so its release goes to the tap
				// branch; there, a release away from that collider becomes a horizontal slap
				// through SamarOdPravo.
				PoceoGlavaPravo = true;
				PozicijaMisPocetna = Input.mousePosition;
			}else if(rez==string.Empty){
				PocniSwipe();
			}

		}else if(Input.GetMouseButtonUp(0)){
			if(Poklon.activeInHierarchy){
				Poklon.SetActive(false);
			}
			if(Grudva.activeInHierarchy){
				Grudva.SetActive(false);
			}
			if(GrudvaOstatak.activeInHierarchy){
				GrudvaOstatak.SetActive(false);
			}
			if(MlekoKeks.activeInHierarchy){
				MlekoKeks.SetActive(false);
			}
			if(GrudvaGadjanje.activeInHierarchy){
				GrudvaGadjanje.SetActive(false);
			}
			// Clearing PoklonAktivan here tells the waiting Poklonn coroutine not to close the
			// gift a second time.
			if(PoklonAktivan){
				PoklonAktivan = false;
				SkloniPoklon();
			}

			// Finishers are tried in this order and only the first flag that is set runs;
			// ZavrshiStomak itself goes through ZavrshiSwipe.
			if(PoceoStomak){
				ZavrshiStomak();
			}else if(PoceoSamarLevo){
				ZavrshiSamarLevo();
			}else if(PoceoSamarDesno){
				ZavrshiSamarDesno();
			}
			else if(PoceoSwipe){
				ZavrshiSwipe();
			}else{
				// Example: a press on Jelka and a release on Kamin give different names, so no
				// reaction runs and only Cekaj is restarted with 1 s.
				string provera = RaycastFunct(Input.mousePosition);
				Debug.Log(provera);
				Debug.Log(rez);
				if(rez == provera){
					Debug.Log("klik");
					if(provera == "GlavaSredinaColl"){
						PoceoGlavaPravo = false;
						StopCoroutine("GrudvaPravo");
						StartCoroutine("GrudvaPravo");
						PustiAnimaciju(11);
						PustiZvuk(11);
					}else if(provera == "GlavaSredinaDoleColl"){
						StopCoroutine ("Kijanje");
						StartCoroutine ("Kijanje");
					}else if(provera == "LevaRukaColl"){
						if(Random.Range(0,100)<175){
							PustiZvuk(21);
							// Both bell coroutines share Zvonce, so both are stopped and the prop
							// is hidden before the chosen side starts.
							Zvonce.SetActive(false);
							StopCoroutine("ZvonceLevo");
							StopCoroutine("ZvonceDesno");
							StartCoroutine("ZvonceLevo");
						}

					}else if(provera == "NogeColl"){
						StopCoroutine ("NogeKlik");
						StartCoroutine ("NogeKlik");
					}else if(provera == "DesnaRukaColl"){
						if(Random.Range(0,100)<175){
							PustiZvuk(21);
							Zvonce.SetActive(false);
							StopCoroutine("ZvonceLevo");
							StopCoroutine("ZvonceDesno");
							StartCoroutine("ZvonceDesno");
						}

					}else if(provera == "StomakDole"){
							StartCoroutine ("Medjunozje");
					}else if(provera == "Jelka"){
						// Ambient taps set no animation, so Cekaj is restarted with 3 s to delay
						// the reset to value 2 and the showing of SlushanjeObjekat.
						AmbientZvuci[0].Play();
						StopCoroutine("Cekaj");
						StartCoroutine("Cekaj", 3f);
					}else if(provera == "Kamin"){
						AmbientZvuci[1].Play();
						StopCoroutine("Cekaj");
						StartCoroutine("Cekaj", 3f);
					}else if(provera == "QQClock"){
						AmbientZvuci[2].Play();
						StopCoroutine("Cekaj");
						StartCoroutine("Cekaj", 3f);
					}else if(provera == "Snesko"){
						AmbientZvuci[3].Play();
						StopCoroutine("Cekaj");
						StartCoroutine("Cekaj", 3f);
					}
				}else{
					StopCoroutine("Cekaj");
					StartCoroutine("Cekaj", 1f);
				}
				// This runs whether or not the two names matched.
				if(PoceoGlavaPravo && provera != "GlavaSredinaColl"){
					PoceoGlavaPravo = false;
					SamarOdPravo();
				}

			}

		}
	}
	/// <summary>
	/// Sets value 2, waits 0.1 s, then sets the reaction value, as the other reaction coroutines
	/// do; each PustiAnimaciju call restarts Cekaj, so the return to value 2 is timed from the
	/// second call by that value's DuzineAnimacije entry.
	/// </summary>
	IEnumerator Kijanje(){
		PustiAnimaciju (2);
		yield return new WaitForSeconds (0.1f);
			PustiAnimaciju(12);
		PustiZvuk (6);
	}
	IEnumerator NogeKlik(){
		PustiAnimaciju (2);
		yield return new WaitForSeconds (0.1f);
			PustiAnimaciju(9);
		PustiZvuk (26);
	}
	IEnumerator Medjunozje(){
		PustiAnimaciju (2);
		yield return new WaitForSeconds (0.1f);
			PustiAnimaciju(13);
		PustiZvuk (9);
	}
	/// <summary>
	/// Timeline: the projectile shows for 0.2 s, then the splat and the remainder show together for
	/// 0.5 s, then the remainder alone for 0.5 s, 1.2 s in all.
	/// </summary>
	IEnumerator GrudvaPravo(){
		
		Grudva.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		Grudva.SetActive(false);
		GrudvaOstatak.SetActive(true);
		GrudvaSplat.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		GrudvaSplat.SetActive(false);
		yield return new WaitForSeconds(0.5f);
		GrudvaOstatak.SetActive(false);
	}
	
	/// <summary>
	/// Shows Zvonce for 1.5 s after the 0.1 s lead-in; ZvonceDesno differs only in its Animator
	/// value.
	/// </summary>
	IEnumerator ZvonceLevo(){
		PustiAnimaciju (2);
		yield return new WaitForSeconds (0.1f);
			PustiAnimaciju(32);
		Zvonce.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		Zvonce.SetActive(false);
	}
	
	IEnumerator ZvonceDesno(){
		PustiAnimaciju (2);
		yield return new WaitForSeconds (0.1f);
			PustiAnimaciju(8);
		Zvonce.SetActive(true);
		yield return new WaitForSeconds(1.5f);
		Zvonce.SetActive(false);
	}
	//Otvori poklon
	public void OtvoriPoklon(){
		Debug.Log("otvara");

		Poklon.GetComponent<Animator>().SetBool("vidiSe",false);
	}
	public void SkloniPoklon(){
		// Also sets value 2, which restarts Cekaj.
		PustiAnimaciju(2);
		Poklon.GetComponent<Animator>().SetBool("vidiSe",true);
	}
	/// <summary>
	/// True from the start of Poklonn until the gift is closed, either by a release in Update or by
	/// the 3 s timeout in Poklonn, whichever comes first.
	/// </summary>
	bool PoklonAktivan = false;
	IEnumerator Poklonn(){

		Poklon.GetComponent<Animator>().SetBool("vidiSe",true);
		PoklonAktivan = true;
		PustiZvuk (2);
		PustiAnimaciju (2);
		yield return new WaitForSeconds (0.1f);
		StopCoroutine ("Cekaj");
		// Sets value 16 directly instead of through PustiAnimaciju, and Cekaj was just stopped, so
		// no reset to value 2 is scheduled until SkloniPoklon runs.
		ModelAnimator.SetInteger (AnimBrojkaAnimacije, 16);
		Poklon.SetActive(true);
		// Sound 27 plays at 1.4 s, the gift opens at 2.1 s, and it closes at 5.1 s if it is still
		// active.
		yield return new WaitForSeconds(1.3f);
		PustiZvuk (27);
		yield return new WaitForSeconds(0.7f);
		OtvoriPoklon();
		PoklonAktivan = true;
		yield return new WaitForSeconds(3f);
		// False here means a release has already closed the gift.
		if(PoklonAktivan){
			Debug.Log("sklanja");
			SkloniPoklon();
			PoklonAktivan = false;
		}else{
			Debug.Log("nije aktivan");
		}

	}
	IEnumerator Mleko(){
		PustiZvuk (12);
		PustiAnimaciju(2);
		yield return new WaitForSeconds (0.1f);
		PustiAnimaciju (17);
		MlekoKeks.SetActive(true);
		yield return new WaitForSeconds (4f);
		MlekoKeks.SetActive(false);
	}
	/// <summary>
	/// GrudvaGadjanje appears 0.15 s in and shows for 0.4 s, then SnegEfekat replaces it for 0.4 s.
	/// </summary>
	IEnumerator Gadjaj(){
		PustiZvuk (8);
		PustiAnimaciju(2);
		yield return new WaitForSeconds (0.1f);
		PustiAnimaciju (18);
		yield return new WaitForSeconds (0.05f);
		GrudvaGadjanje.SetActive(true);
		yield return new WaitForSeconds (0.4f);
		SnegEfekat.SetActive(true);
		GrudvaGadjanje.SetActive(false);
		yield return new WaitForSeconds (0.4f);
		SnegEfekat.SetActive(false);
	}
	IEnumerator Vatromett(){

		// Vatromet shows from 0.1 s to 4.1 s, sounds 24 and 22 play at 1.8 s and 3.4 s, and
		// VatrometNebo shows from 3.4 s to 10.4 s.
		GameObject.Find ("ZvuciSve").SendMessage ("ZaustaviLoop", 24);
		AmbientZvuci [1].Stop ();
		PustiAnimaciju(2);
		yield return new WaitForSeconds (0.1f);
		PustiAnimaciju (20);

		Vatromet.SetActive (true);
		Debug.Log ("vatromet");
		yield return new WaitForSeconds (1.7f);
		PustiZvuk (24);
		yield return new WaitForSeconds (1.6f);
		PustiZvuk (22);
		VatrometNebo.SetActive(true);
		yield return new WaitForSeconds (0.7f);
		Vatromet.SetActive (false);
		yield return new WaitForSeconds (6.3f);
		VatrometNebo.SetActive(false);
	}
	IEnumerator Sviraj(){
		// Stops ambient clips 0 and 3, then shows Gitara for 4 s after the lead-in.
		AmbientZvuci [0].Stop ();
		AmbientZvuci [3].Stop ();
		PustiZvuk (4);
		PustiAnimaciju(2);
		yield return new WaitForSeconds (0.1f);
		Gitara.SetActive (true);
		PustiAnimaciju(21);
		yield return new WaitForSeconds (4f);
		Gitara.SetActive (false);
	}
	/// <summary>
	/// Expects a numeric string; int.Parse throws FormatException on anything else, and numbers
	/// outside 1 to 6 only stop Cekaj and set value 2.
	/// </summary>
	public void PremiumAnimacije(string anim2){
		int anim = int.Parse (anim2);
		StopCoroutine ("Cekaj");
		PustiAnimaciju (2);
		if(anim == 1){
			StopCoroutine("Poklonn");
			StartCoroutine("Poklonn");
		}else if(anim == 2){
			StopCoroutine("Mleko");
			StartCoroutine("Mleko");
		}
		else if(anim == 3){
			StopCoroutine("Gadjaj");
			StartCoroutine("Gadjaj");
		}else if(anim == 4){
			// A stopped Poljubac can leave Usta showing, so it is hidden before the restart.
			Usta.SetActive(false);
			StopCoroutine("Poljubac");
			StartCoroutine("Poljubac");
		}else if(anim == 5){
			// A stopped Vatromett can leave either firework object visible, so both are hidden
			// before it restarts.
			StopCoroutine("Vatromett");
			if(Vatromet.activeInHierarchy){
				Vatromet.SetActive(false);
				VatrometNebo.SetActive(false);
			}
			Vatromet.SetActive(false);
			VatrometNebo.SetActive(false);
			StartCoroutine("Vatromett");
		}else if(anim == 6){
			StopCoroutine("Sviraj");
			StartCoroutine("Sviraj");
		}
	}
	IEnumerator Poljubac(){
		PustiAnimaciju(2);
		yield return new WaitForSeconds (0.1f);
		PustiAnimaciju (19);
		PustiZvuk (7);
		yield return new WaitForSeconds(0.7f);
		Usta.SetActive(true);
		yield return new WaitForSeconds(2f);
		Usta.SetActive(false);
	}
	/// <summary>
	/// Example with Sirina 1080: the threshold is 90 px, so a 120 px drag left plays value 10 and
	/// sound 0, a 120 px drag right plays 31 and sound 1, and a shorter drag plays nothing.
	/// </summary>
	void SamarOdPravo(){
		PozicijaMisKrajnja = Input.mousePosition;
		if(PozicijaMisPocetna.x - PozicijaMisKrajnja.x > Sirina/12){
			Debug.Log("SamarLevo");
			PustiAnimaciju(10);
			PustiZvuk(0);

		}else if(PozicijaMisKrajnja.x - PozicijaMisPocetna.x > Sirina/12){
			Debug.Log("SamarDesno");
			PustiAnimaciju(31);
			PustiZvuk(1);

		}
	
	}

	void PocniSamarDesno(){
		PoceoSamarDesno = true;
		PozicijaMisPocetna = Input.mousePosition;
	}
	/// <summary>
	/// The right slap uses Sirina/12 and the left slap in ZavrshiSamarLevo uses Sirina/10, which is
	/// 90 px and 108 px at 1080 wide.
	/// </summary>
	void ZavrshiSamarDesno(){
		PoceoSamarDesno = false;
		PozicijaMisKrajnja = Input.mousePosition;
		if(PozicijaMisKrajnja.x - PozicijaMisPocetna.x > Sirina/12){
			Debug.Log("SamarDesno");
			PustiAnimaciju(31);
			PustiZvuk(1);

		}
	}

	void PocniSamarLevo(){
		PoceoSamarLevo = true;
		PozicijaMisPocetna = Input.mousePosition;
	}

	void ZavrshiSamarLevo(){
		PoceoSamarLevo = false;
		PozicijaMisKrajnja = Input.mousePosition;
		if(PozicijaMisPocetna.x - PozicijaMisKrajnja.x > Sirina/10){
			Debug.Log("SamarLevo");
			PustiAnimaciju(10);
			PustiZvuk(0);

		}

	}
	/// <summary>
	/// Stopping Cekaj keeps the model from being reset to value 2 while the stomach is held.
	/// </summary>
	public void PocniStomak(){
		PozicijaMisPocetna = Input.mousePosition;
		MozeSlushanje = false;
		Debug.Log("Poceo stomak");
		PoceoStomak = true;
		StopCoroutine ("Cekaj");
	}
	/// <summary>
	/// A drag long enough to cross a swipe threshold triggers that swipe reaction; otherwise the
	/// PoceoStomak branch of ZavrshiSwipe plays value 6.
	/// </summary>
	public void ZavrshiStomak(){
		ZavrshiSwipe ();
	}
	/// <summary>
	/// 0.5 s after a head release, resets to value 2 only if no other gesture has started, then
	/// stops loop 16 from PocniGlava and starts Cekaj with 0.5 s.
	/// </summary>
	IEnumerator ZakasniStomakGlava(){
		yield return new WaitForSeconds(0.5f);
		if(!PoceoStomak && !PoceoGlavu && !PoceoSwipe){
			ModelAnimator.SetInteger(AnimBrojkaAnimacije,2);
		}

		StartCoroutine ("Cekaj", 0.5f);
			ZaustaviLoop (16);
		MozeSlushanje = true;
	}
	
	/// <summary>
	/// Pairs with ZavrshiGlava: value 12 and loop 16 stay on until the release.
	/// </summary>
	public void PocniGlava(){
		MozeSlushanje = false;
		Debug.Log("Poceo Glava");
		PoceoGlavu = true;
		StopCoroutine ("Cekaj");
		ModelAnimator.SetInteger(AnimBrojkaAnimacije,12);
			PustiLoop(16);
	}
	public void ZavrshiGlava(){
		PoceoGlavu = false;
		StartCoroutine ("ZakasniStomakGlava");
	}
	
	public void PocniSwipe(){
		Debug.Log("Poceo swipe");
		PozicijaMisPocetna = Input.mousePosition;
		PoceoSwipe = true;
	}
	IEnumerator NaStranu(){
		PustiAnimaciju(2);
		yield return new WaitForSeconds(0.1f);
		PustiAnimaciju(15);
		PustiZvuk(25);
	}
	IEnumerator Nagore(){
		PustiAnimaciju(2);
		yield return new WaitForSeconds(0.1f);
		PustiAnimaciju(7);
		PustiZvuk(13);
	}
	public void ZavrshiSwipe(){
		PozicijaMisKrajnja = Input.mousePosition;
		PoceoSwipe = false;
		// Example with Sirina 1080: the threshold is 216 px. The horizontal test comes first, so a
		// drag 300 px left and 300 px down counts as sideways. The vertical test uses the same
		// width-based threshold.
		if(PozicijaMisPocetna.x-PozicijaMisKrajnja.x>Sirina/5f){
			if(Random.Range(0,100)<150){
				StartCoroutine("NaStranu");
			}

		}else if(PozicijaMisPocetna.x-PozicijaMisKrajnja.x<-Sirina/5f){
			if(Random.Range(0,100)<150){
				StartCoroutine("NaStranu");
			}
			
		}else if(PozicijaMisPocetna.y-PozicijaMisKrajnja.y>Sirina/5f){
			StopCoroutine("Cekaj");
			// When its prop is visible, Natpis is stopped first, so the restart shows the prop for
			// a full 3 s again.
			if(Natpiss.activeInHierarchy){
				StopCoroutine("Natpis");
			}

			StartCoroutine("Natpis");
		}else if(PozicijaMisPocetna.y-PozicijaMisKrajnja.y<-Sirina/5f){
			StartCoroutine("Nagore");
		}else if(PoceoStomak){
			PoceoStomak = false;
			ModelAnimator.SetInteger(AnimBrojkaAnimacije,6);
			PustiZvuk (23);
			StartCoroutine ("Cekaj", 2f);
		}
		// Cleared on every path, so a stomach press never carries over into the next release.
		PoceoStomak = false;
			
	}
	IEnumerator Natpis(){
		PustiZvuk(14);
		PustiAnimaciju(2);
		yield return new WaitForSeconds(0.1f);
		PustiAnimaciju(14);
		Natpiss.SetActive(true);
		yield return new WaitForSeconds(3f);
		Natpiss.SetActive(false);
	}
	/// <summary>
	/// Every call sets the value and restarts Cekaj with that value's length, so the model returns
	/// to value 2 after DuzineAnimacije[animBroj] seconds unless Cekaj is restarted or stopped
	/// first.
	/// </summary>
	public void PustiAnimaciju(int animBroj){
		StopCoroutine ("Cekaj");
		ModelAnimator.SetInteger (AnimBrojkaAnimacije, animBroj);
		StopCoroutine ("Cekaj");
		Debug.Log ("PocinjeDaSnimaIzPustiAnimaciju: "+animBroj.ToString());
		StartCoroutine ("Cekaj", DuzineAnimacije [animBroj]);
	}
	IEnumerator PustiZvukSakashnjenjem(float time, int zvuk){
		
		yield return new WaitForSeconds (time);
		Debug.Log ("pusta zvuk");
		PustiZvuk (zvuk);
	}
	public void PustiZvuk(int zvuk){
		// GameObject.Find runs on every call and returns null when no active object is named
		// ZvuciSve, so the call throws then.
		GameObject.Find ("ZvuciSve").SendMessage ("PustiZvuk", zvuk);
	}
	public void PustiLoop(int zvuk){
		GameObject.Find ("ZvuciSve").SendMessage ("PustiLoop", zvuk);
	}
	public void ZaustaviLoop(int zvuk){
		GameObject.Find ("ZvuciSve").SendMessage ("ZaustaviLoop", zvuk);
	}
	public void OnemoguciKlik(){
		mozeanimacija = false;
	}
	public void OmoguciKlik(){
		mozeanimacija = true;
	}
	public void UgashenoSnimanje(){
		StopCoroutine ("Cekaj");

		StartCoroutine("Cekaj",2f);
	}
	/// <summary>
	/// Hides SlushanjeObjekat, waits duzina, resets to value 2 and re-enables input. After another
	/// 0.8 s it shows SlushanjeObjekat only if no gesture is in progress and no press has cleared
	/// MozeSlushanje in between.
	/// </summary>
	IEnumerator Cekaj(float duzina){
		if(!CarolsViceviActive){
			Debug.Log("poceo cekanje");
			SlushanjeObjekat.SetActive(false);
			yield return new WaitForSeconds(duzina);
			MozeSlushanje = true;
			ModelAnimator.SetInteger(AnimBrojkaAnimacije,2);
			mozeanimacija = true;
			yield return new WaitForSeconds(0.8f);
			if(!SlushanjeObjekat.activeInHierarchy && !PoceoStomak && !PoceoGlavu && !PoceoSwipe && MozeSlushanje){
				Debug.Log("Krece");
				SlushanjeObjekat.SetActive(true);
			}
		
		}

		yield return null;
	}

	string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		
		// Colliders are identified by GameObject name, so renaming one in the scene changes which
		// branch runs; rays reach 50 units.
		if(Physics.Raycast( Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f), out hit,50f)){	
			return hit.transform.name;
		}else{
			return string.Empty;
		}
		
	}
	/// <summary>
	/// Stops Cekaj so the model stays as it is; CarolsDeaktiviran restarts Cekaj with 2 s.
	/// </summary>
	public void CarolsAktiviran(){
		CarolsViceviActive = true;
		StopCoroutine("Cekaj");
	}
	public void CarolsDeaktiviran(){
		CarolsViceviActive = false;
		StartCoroutine ("Cekaj", 2f);
	}
}
