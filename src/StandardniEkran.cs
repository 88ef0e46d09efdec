/*
 * Runs the main screen and its carols, jokes and photo sub-screens by raycasting each mouse press
 * and release from HudCamera and acting on the name of the object hit. A press and release count
 * as a tap only when both hit the same object within 0.15 seconds. A press on a joke button or the
 * slider background instead starts a horizontal drag of HolderSlider, which eases back inside its
 * limits once released. Sub-screens are switched by toggling the screen GameObjects and messaging
 * KontrolaModela. Carols chain songs through the ZakaziPesmu coroutine, and photos are saved to
 * persistent storage under numbers kept in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;		//lista
using System.IO;

public class StandardniEkran : MonoBehaviour {

    public VicHolder ViceviKontrola;
    public TextMesh[] PesmeTextMesh;
    public Transform DugmeLevo;
    public Transform DugmeDesno;
    public Transform DugmeLevo2;
    public Transform DugmeDesno2;
    public GameObject[] PozadineDelovi;
    public Material PozadinaMat;
    public GameObject[] DugmiciVicSprite;
    public Sprite BeloDugme;
    public Sprite ZelenoDugme;
    public AudioSource[] Pesmica;
	public Animator SantaAnim;

	public Material SlikanaSlika1;
	private string putanja;
	public GameObject slika;

    private string rez;

    public Camera HudCamera;
    public GameObject KontrolaModela;
    public GameObject StandardEkran;
    public GameObject CarolsEkran;
    public GameObject ViceviEkran;
    public GameObject SlikanjeEkran;
    public Transform StrelicaPadajuci;
    public Animator PadajuciAnim;
    public Transform HolderSlider;
    /// <summary>
    /// Dropdown state for the carols list: true goes with the animator bool "JesteGore" set to true
    /// and an unflipped arrow. Every path that leaves or resets the list sets it back to true.
    /// </summary>
    private bool MeniCarolsGore=true;
    private float PocetnaMis;
    private float PocetnaSlider;
    private bool PoceoScroll=false;
    /// <summary>
    /// Number of the song playing, 1 to 6, or -1 for none. PustiPesmu restarts audio only when the
    /// number changes, so -1 forces the first call to play.
    /// </summary>
    private int trenutnaPesma=-1;

    /// <summary>
    /// While dragging, the slider x is clamped to the range -14.19 to 0.15. After release it eases
    /// into the slightly narrower range set by GranicaGorePrava and granicaDolePrava, which gives a
    /// small overshoot-and-settle.
    /// </summary>
    private float GranicaGore =0.15f;
    private float granicaDole = -14.19f;

    private float GranicaGorePrava = -0.17f;
    private float granicaDolePrava = -13.87f;
    /// <summary>
    /// Realtime of the last press, used to reject presses held longer than 0.15 seconds as taps.
    /// </summary>
    private float Vreme;

    /// <summary>
    /// Background index, cycled through 0, 1, 2 and wrapping back to 0.
    /// </summary>
    private int pozadinaInt;

    public EveryPlayKontrola every;
    /// <summary>
    /// Request read once by OnEnable: 1 advances the background, 2 opens jokes, 3 opens carols, 4
    /// takes a photo. It is cleared to 0 afterwards, so each request runs only once.
    /// </summary>
    public static int izHowTo = 0;
    public GameObject DugmiciSlikanje;
    public TextMesh ImePesme;

    public GameObject Gitara;
    private int prethodna;

    private string[] SongNames = new string[] { "Deck The Halls", "Jingle Bells", "Oh, Xmas tree", "Silent Night", "Up on a Housetop", "We Wish You" };

    /// <summary>
    /// Places DugmeLevo2 and DugmeDesno2 at one third and two thirds of the x distance between
    /// DugmeLevo and DugmeDesno. For example, with left at 0 and right at 9 they land at 3 and 6,
    /// keeping their own y and z.
    /// </summary>
    void PodesiDugmice() {
		float povecanjeX = ((DugmeDesno.position.x - DugmeLevo.position.x) / 3f) + DugmeLevo.position.x;
		float povecanjeX2 = ((2f * (DugmeDesno.position.x - DugmeLevo.position.x) / 3f)) + DugmeLevo.position.x;
		DugmeLevo2.position = new Vector3 (povecanjeX, DugmeLevo2.position.y, DugmeLevo2.position.z);
		DugmeDesno2.position = new Vector3 (povecanjeX2, DugmeDesno2.position.y, DugmeDesno2.position.z);
	}

    /// <summary>
    /// Expects poz in 0 to 2. It activates only the matching entry of the first three
    /// PozadineDelovi and loads "Pozadine/poz"+poz into the shared material.
    /// </summary>
    public	void PromeniPozadinu(int poz){
		GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",20);
		for (int i = 0; i < 3; i++) {
			if(i==poz)
				PozadineDelovi[i].SetActive(true);
			else
				PozadineDelovi[i].SetActive(false);
		}
		PozadinaMat.mainTexture = Resources.Load("Pozadine/poz"+poz) as Texture2D;
		// After the material points to the new texture, the replaced one is no longer referenced
		// by it and can be released here.
		Resources.UnloadUnusedAssets ();
	}

    void OnEnable() {
        if (izHowTo == 1)
        {
            // Same wrap as the DugmePozadina tap: 2 becomes 0.
            pozadinaInt++;
            if (pozadinaInt == 3)
                pozadinaInt = 0;
            PromeniPozadinu(pozadinaInt);
        }
        else
        {
            if (izHowTo == 2)
            {
                PokreniVicevi();
            }
            else
            {
                if (izHowTo == 3)
                {
                    PokreniCarols();
                }
                else if (izHowTo == 4) {
                    Slikaj();
                }
            }
        }
        izHowTo = 0;
    }

    void Start () {
        ImePesme.text = PesmeTextMesh[0].text;
        PodesiDugmice();
        // Photos are written under this folder by both screenshot coroutines, so it must exist
        // before the first capture.
        if (!Directory.Exists(Application.persistentDataPath + "/TalkingSanta"))
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/TalkingSanta");
        }
	}

    void Update()
    {
        // Back key: if Komunikacija.Chartboost is false, it closes whichever sub-screen is active
        // or quits from the main screen. Otherwise it only asks Komunikacija to dismiss the ad.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (Komunikacija.Chartboost == false)
            {
                if (StandardEkran.activeInHierarchy)
                {
                    Application.Quit();
                }
                else if (CarolsEkran.activeInHierarchy)
                {
                    UgasiCarols();
                }
                else if (ViceviEkran.activeInHierarchy)
                {
                    UgasiVicevi();
                }
                else if (SlikanjeEkran.activeInHierarchy)
                {
                    UgasiSlikanje();
                }
            }
            else {
                GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
            }
        }
        if (Input.GetMouseButtonDown(0))
        {

            // Remember what was pressed and when. The release below compares against both.
            rez = RaycastFunct(Input.mousePosition);
            Vreme = Time.realtimeSinceStartup;
            Debug.Log("dole:" + rez);
            // Any name containing "DugmeVic" starts a drag, so a press on a joke button can become
            // a scroll instead of a tap.
            if (rez.Contains("DugmeVic") || rez=="PozadinaSlider")
            {
                PocetnaSlider = HolderSlider.localPosition.x;
                PocetnaMis = HudCamera.ScreenToWorldPoint(Input.mousePosition).x;
                PoceoScroll = true;
            }
        }
        else
        {
            if (Input.GetMouseButton(0))
            {
                if (PoceoScroll)
                {
                    // Target x is the slider's start x plus how far the mouse has moved in world
                    // x. For example, slider at -2 with the mouse moving from 1 to 3 gives 0. The
                    // target is then clamped, and MoveTowards limits each frame's step to 0.4.
                    float PomeranjeMis = PocetnaSlider - (PocetnaMis - HudCamera.ScreenToWorldPoint(Input.mousePosition).x);
                    HolderSlider.localPosition = Vector3.MoveTowards(HolderSlider.localPosition, new Vector3(Mathf.Clamp(PomeranjeMis, granicaDole, GranicaGore), HolderSlider.localPosition.y, HolderSlider.localPosition.z), 0.4f);
                }
            }
            else
            {
                if (Input.GetMouseButtonUp(0))
                {
                    PoceoScroll = false;
                    // An empty name means the press hit no collider, so nothing is dispatched.
                    if (rez != string.Empty)
                    {
                        AnimateButton(GameObject.Find(rez), 2);

                        string rez2 = RaycastFunct(Input.mousePosition);
                        Debug.Log("gore:" + rez2);
                        // Tap rule: the release must hit the same object as the press and come
                        // within 0.15 seconds of it.
                        if (rez == rez2 && (Time.realtimeSinceStartup < Vreme + 0.15f))
                        {
                            if (rez2.Contains("DugmeAnim"))
                            {
                                // Drops the 9-character "DugmeAnim" prefix, so "DugmeAnim5" sends
                                // "5".
                                string KojaAnimacija = rez2.Substring(9); //postoji ceo string
                                KontrolaModela.SendMessage("PremiumAnimacije", KojaAnimacija);
                            }
                            else
                            {
                                if (rez2 == "DugmePozadina")
                                {
                                    // Cycles the background 0, 1, 2, 0 and applies it.
                                    pozadinaInt++;
                                    if(pozadinaInt == 3)
                                        pozadinaInt=0;
                                    PromeniPozadinu(pozadinaInt);
                                }
                                else if (rez2 == "DugmeSettings")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran", "1");
                                }
                                else if (rez2 == "DugmeGames")
                                {
                                    GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran", "10");
                                }
                                else if (rez2 == "DugmeCarols")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    PokreniCarols();
                                }
                                else if (rez2 == "DugmeVicevi")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    PokreniVicevi();
                                }
                                else if (rez2 == "DugmeCestitka")
                                {
                                    Slikaj();
                                }
                                else if (rez2 == "DugmeBackSlikanje")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    UgasiSlikanje();
                                }
                                else if (rez2 == "DugmeSharePicture")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    SharePicture();
                                }
                                else if (rez2 == "DugmeBackVicevi")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    Debug.Log("gasi");
                                    UgasiVicevi();
                                }
                                else if (rez2 == "DugmeLevoVicevi")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    // The arrow buttons shift the joke strip one unit per tap.
                                    // They are not clamped here, but the idle branch later eases
                                    // the strip back into range.
                                    HolderSlider.Translate(1f, 0f, 0f);
                                }
                                else if (rez2 == "DugmeDesnoVicevi")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    HolderSlider.Translate(-1f, 0f, 0f);
                                }
                                else if (rez2.Contains("DugmeVic"))
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    // Drops the 8-character "DugmeVic" prefix, so "DugmeVic7"
                                    // plays joke 7.
                                    string KojiVic = rez2.Substring(8); //postoji ceo string
                                    UpaliVic(int.Parse(KojiVic));
                                    Debug.Log(GameObject.Find(rez2).transform.position.x);
                                    // If the tapped button sits more than 1 unit right of world x
                                    // 10, the strip moves one unit left; if more than 1 unit left
                                    // of it, the strip moves right. This pulls the chosen button
                                    // toward x 10.
                                    if (GameObject.Find(rez2).transform.position.x - 10f > 1f)
                                    {
                                        Debug.Log("pomera levo");
                                        HolderSlider.Translate(-1f, 0f,0f);
                                    }
                                    else
                                    {
                                        if (GameObject.Find(rez2).transform.position.x - 10f < -1f)
                                        {
                                            Debug.Log("pomera desno");
                                            HolderSlider.Translate(1f, 0f, 0f);
                                        }
                                    }
                                }
                                else if (rez2 == "DugmeBackCarols")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    UgasiCarols();
                                }
                                else if (rez2 == "DugmePesmaAktivna")
                                {
                                    GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 18);
                                    // Toggles the song dropdown, flipping the arrow through its x
                                    // scale to match.
                                    if (MeniCarolsGore)
                                    {
                                        MeniCarolsGore = false;
                                        PadajuciAnim.SetBool("JesteGore", false);
                                        StrelicaPadajuci.localScale = new Vector3(-1f, 1f, 1f);
                                    }
                                    else
                                    {
                                        MeniCarolsGore = true;
                                        PadajuciAnim.SetBool("JesteGore", true);
                                        StrelicaPadajuci.localScale = new Vector3(1f, 1f, 1f);
                                    }
                                }
                                else if (rez2 == "DugmePesma1")
                                {
                                    PustiPesmu(1);
                                }
                                else if (rez2 == "DugmePesma2")
                                {
                                    PustiPesmu(2);
                                }
                                else if (rez2 == "DugmePesma3")
                                {
                                    PustiPesmu(3);
                                }
                                else if (rez2 == "DugmePesma4")
                                {
                                    PustiPesmu(4);
                                }
                                else if (rez2 == "DugmePesma5")
                                {
                                    PustiPesmu(5);
                                }
                                else if (rez2 == "DugmePesma6")
                                {
                                    PustiPesmu(6);
                                }
                                else if (rez2 == "KovcegDuggme")
                                {
                                    Debug.Log("kovceg");
                                    // Only messages Komunikacija when it exists in the scene.
                                    if (GameObject.Find("Komunikacija") != null)
                                    {
                                        GameObject.Find("Komunikacija").SendMessage("PustiVideoReklame");
                                    }
                                }
                                else if (rez2 == "RecordDugme")
                                {
                                    every.SnimanjeDugme();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Runs on every frame with no button activity. It eases the slider back inside
                    // the resting limits at 0.05 per frame.
                    if (HolderSlider.localPosition.x > GranicaGorePrava)
                    {
                        HolderSlider.localPosition = Vector3.MoveTowards(HolderSlider.localPosition, new Vector3(GranicaGorePrava, HolderSlider.localPosition.y, HolderSlider.localPosition.z), 0.05f);
                    }
                    else
                        if (HolderSlider.localPosition.x < granicaDolePrava)
                        {
                            HolderSlider.localPosition = Vector3.MoveTowards(HolderSlider.localPosition, new Vector3(granicaDolePrava, HolderSlider.localPosition.y, HolderSlider.localPosition.z), 0.05f);
                        }
                }

            }
        }
    }

	/// <summary>
	/// vic is 1-based: joke 3 turns index 2 green and all others white. The loop touches indexes 0
	/// to 19, so DugmiciVicSprite needs at least 20 entries. Playback is then handed to VicHolder.
	/// </summary>
	public void UpaliVic(int vic){
		for (int i = 0; i < 20; i++) {
			if(i+1==vic){
				DugmiciVicSprite[i].GetComponent<SpriteRenderer>().sprite = ZelenoDugme;
			}
			else
				DugmiciVicSprite[i].GetComponent<SpriteRenderer>().sprite = BeloDugme;
		}
		ViceviKontrola.PustamVic(vic.ToString());
	}

	public void UgasiSlikanje(){
		// Resets the dropdown flag so the carols list opens in its default state next time.
		MeniCarolsGore=true;
        StandardEkran.SetActive (true);
		SlikanjeEkran.SetActive (false);
        KontrolaModela.SendMessage("CarolsDeaktiviran");
    }

	public void SharePicture(){
		StartCoroutine ("ScreenShotShare");
	}

	public void Slikaj(){
		// The main screen is hidden before the coroutine captures, so the photo does not include
		// its buttons.
		StandardEkran.SetActive (false);
		StartCoroutine ("ScreenShot");
	}

	/// <summary>
	/// Shares a new screenshot. It takes the next free photo number, hides DugmiciSlikanje during
	/// the capture, waits for the file, restores the buttons, then sends the full path to
	/// Komunikacija as "ShareSlike".
	/// </summary>
	private  IEnumerator ScreenShotShare() {
		int  brojka;
		if (PlayerPrefs.HasKey ("brojka")) {
			brojka = PlayerPrefs.GetInt ("brojka");
		}
		else
			brojka = 0;
		// Starts one past the stored number and skips any number whose file already exists. For
		// example, a stored 4 tries Photo05, then Photo06 if that exists. The number is saved
		// before capturing.
		brojka++;
		DugmiciSlikanje.SetActive (false);
		while (File.Exists (Application.persistentDataPath + "/TalkingSanta/Photo0" + brojka+".png")) {
			brojka++;
		}
		PlayerPrefs.SetInt ("brojka", brojka);
		putanja = Application.persistentDataPath + "/TalkingSanta/Photo0" + brojka+".png";
		Debug.Log (putanja);
		yield return new WaitForFixedUpdate ();
		Resources.UnloadUnusedAssets ();
		// Screens narrower than 800 pixels are captured at twice their size, other screens at
		// their native size.
		if (Screen.width < 800) {
			Application.CaptureScreenshot ("/TalkingSanta/Photo0" + brojka + ".png", 2);
		} else {
			Application.CaptureScreenshot ("/TalkingSanta/Photo0" + brojka + ".png", 1);
		}
		// The capture is not written at once, so the coroutine polls every two frames until the
		// file appears under persistentDataPath. If it never appears, the coroutine keeps waiting.
		while (!File.Exists (putanja)) {
			yield return null;
			yield return null;
		}
        yield return new WaitForSeconds(0.5f);
        DugmiciSlikanje.SetActive(true);

        string put = Application.persistentDataPath + "/TalkingSanta/Photo0" + brojka+".png";
        Debug.Log("salji u xcode: " + put);
        GameObject.Find("Komunikacija").SendMessage("ShareSlike", put);
    }

    /// <summary>
    /// Takes a photo with the same numbering and waiting as ScreenShotShare, then plays sound 19.
    /// It loads the saved PNG into SlikanaSlika1, sizes the slika quad to the image's aspect ratio,
    /// and opens the photo screen.
    /// </summary>
    private IEnumerator ScreenShot() {
        int brojka;
        if (PlayerPrefs.HasKey("brojka"))
        {
            brojka = PlayerPrefs.GetInt("brojka");
        }
        else
            brojka = 0;
        brojka++;

        while (File.Exists(Application.persistentDataPath + "/TalkingSanta/Photo0" + brojka + ".png")) {
            brojka++;
        }
        PlayerPrefs.SetInt("brojka", brojka);

        putanja = Application.persistentDataPath + "/TalkingSanta/Photo0" + brojka + ".png";
        Debug.Log(putanja);
        yield return new WaitForFixedUpdate();
        Resources.UnloadUnusedAssets();
		if (Screen.width < 800) {
			Application.CaptureScreenshot ("/TalkingSanta/Photo0" + brojka + ".png", 2);
		} else {
			Application.CaptureScreenshot ("/TalkingSanta/Photo0" + brojka + ".png", 1);
		}
		while (!File.Exists (putanja)) {
			yield return null;
			yield return null;
		}
        GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 19);
        yield return new WaitForSeconds(0.3f);
        string put = Application.persistentDataPath + "/TalkingSanta/Photo0" + brojka + ".png";

        Texture2D tex=null;
        if (File.Exists(put))
        {
            byte[] fileData = File.ReadAllBytes(put);
            // The 2 by 2 size is only a starting size; LoadImage replaces it with the PNG's own
            // dimensions.
            tex = new Texture2D(2, 2, TextureFormat.RGB24, false);
            tex.LoadImage(fileData);

            int sirina = tex.width;
            int visina = tex.height;
            // Keeps the quad's height at 10 and scales the width by the aspect ratio. For example,
            // a 1920 by 1080 image gives about 1.78, so the quad is about 17.8 by 10.
            float odnos = (float)sirina / visina;
            slika.transform.localScale = new Vector3(10f*odnos, 10f, 0.1f);

            SlikanaSlika1.mainTexture = tex;

            slika.SetActive(true);
        }
        else
        {
            // If the file cannot be read back, the photo screen still opens, but without the
            // picture.
            slika.SetActive(false);
        }
        StrelicaPadajuci.localScale = new Vector3(1f, 1f, 1f);
        MeniCarolsGore = true;
        SlikanjeEkran.SetActive(true);
    }

    /// <summary>
    /// Picks the next carol animation so it never repeats the previous one: from 2 it goes to 0 or
    /// 1, from 1 to 0 or 2, otherwise to 1 or 2. Random.Range(0, 100) gives 0 to 99, so each choice
    /// has a 50 percent chance. Gitara is shown only with animation 41.
    /// </summary>
    public void Igraj() {
		if (prethodna == 2) {
			int rr = Random.Range (0, 100);
			if (rr < 50) {
				Gitara.SetActive (false);
				SantaAnim.SetInteger ("ModelAnimacija", 40);	
				prethodna = 0;
			}
			else {
				Gitara.SetActive (true);
				SantaAnim.SetInteger ("ModelAnimacija", 41);
				prethodna = 1;
			}
		} 
		else {
			if (prethodna == 1) {
				int rr = Random.Range (0, 100);
				if (rr < 50) {
					Gitara.SetActive (false);
					SantaAnim.SetInteger ("ModelAnimacija", 40);
					prethodna = 0;
				} else {
					Gitara.SetActive (false);
					SantaAnim.SetInteger ("ModelAnimacija", 42);
					prethodna = 2;
				}
			} else {
				int rr = Random.Range (0, 100);
				if (rr < 50) {
					Gitara.SetActive (true);
					SantaAnim.SetInteger ("ModelAnimacija", 41);
					prethodna = 1;
				} else {
					Gitara.SetActive (false);
					SantaAnim.SetInteger ("ModelAnimacija", 42);
					prethodna = 2;
				}
			}
		}
	}

    /// <summary>
    /// Waits for the clip length plus 0.5 seconds, then plays the next song. Song 6 wraps to 1,
    /// song 3 jumps to 5, and any other song advances by one.
    /// </summary>
    IEnumerator ZakaziPesmu(float vreme) {
        yield return new WaitForSeconds(vreme + 0.5f);
        if (trenutnaPesma == 6)
        {
            PustiPesmu(1);
        }
        else
        {
            if (trenutnaPesma == 3)
            {
                PustiPesmu(5);
            }
            else
            {
                PustiPesmu(trenutnaPesma + 1);
            }
        }
    }

    /// <summary>
    /// pesma is 1 to 6. A different song stops the pending chain, updates the title, plays only the
    /// matching AudioSource and schedules the next song from its clip length. Every call, new song
    /// or not, picks a new animation and closes the dropdown.
    /// </summary>
    public void PustiPesmu(int pesma) {
        if (trenutnaPesma != pesma)
        {
            // Stopping by name works here because ZakaziPesmu is always started by name.
            StopCoroutine("ZakaziPesmu");
            ImePesme.text = PesmeTextMesh[pesma - 1].text;
            trenutnaPesma = pesma;
            Debug.Log("pusta pesmu: " + pesma);
            for (int i = 0; i < 6; i++)
            {
                if (i + 1 == trenutnaPesma)
                {
                    Pesmica[i].Play();
                    StartCoroutine("ZakaziPesmu", Pesmica[i].clip.length);
                }
                else
                {
                    Pesmica[i].Stop();
                }
            }
        }
        Igraj();
        MeniCarolsGore = true;
	  	PadajuciAnim.SetBool("JesteGore", true);
		StrelicaPadajuci.localScale = new Vector3(1f, 1f, 1f);
	}

	public void PokreniCarols() {
        KontrolaModela.SendMessage("CarolsAktiviran");
		StrelicaPadajuci.localScale = new Vector3(1f, 1f, 1f);
		MeniCarolsGore = true;
        StandardEkran.SetActive (false);
		CarolsEkran.SetActive (true);
        // Forces PustiPesmu(1) to treat song 1 as new, even if it was the last song played.
        trenutnaPesma = -1;
        PustiPesmu(1);
    }

	public void UgasiCarols(){
        // Cancels the scheduled next song before the carols screen closes.
        StopCoroutine("ZakaziPesmu");
        Gitara.SetActive (false);
		MeniCarolsGore=true;
        StandardEkran.SetActive (true);
		CarolsEkran.SetActive (false);
        KontrolaModela.SendMessage("CarolsDeaktiviran");
    }

	public void PokreniVicevi() {
        KontrolaModela.SendMessage("CarolsAktiviran");
        StandardEkran.SetActive (false);
		ViceviEkran.SetActive (true);
	}

	public void UgasiVicevi() {
        StandardEkran.SetActive (true);
		ViceviEkran.SetActive (false);
        KontrolaModela.SendMessage("CarolsDeaktiviran");
    }

	private void AnimateButton(GameObject btn, int Onoff){
	}

    /// <summary>
    /// Returns the name of the first collider hit within 30 units of the ray through the screen
    /// point, or an empty string when nothing is hit.
    /// </summary>
    private string RaycastFunct(Vector3 tach)
    {
        string vrati = string.Empty;
        RaycastHit hitt;
        Ray ray = HudCamera.ScreenPointToRay(tach + (Vector3.forward* 4.71f));//moglo bi i bez ovog forward
        if (Physics.Raycast(ray, out hitt, 30f))// poziciju miska, raycast udarac, dubina provere
        {
            vrati = hitt.transform.name;
        }
        return vrati;
    }

}
