/*
 * Runs the settings screen: it tracks Google Play sign-in state, cycles through 19 languages and
 * dispatches button taps matched by raycasting through HudCamera. On each enable it asks
 * GooglePlay for the sign-in status, whose answer arrives through ProverioGoogle, and restores the
 * language stored under the PlayerPrefs key "jezik". A language change updates the icon, the shown
 * name, XMLParser.jezik, the saved preference and then JezikSkripta.
 */
using UnityEngine;
using ArabicSupport;


public class SettingsSkripta : MonoBehaviour {
	string rez;
	public Camera HudCamera;
	public GameObject SignInDugme;
	public GameObject SignOutDugme;
	public GameObject[] IkoniceJezici;
	public TextMesh ImeJezika;
	/// <summary>
	/// Display names, parallel by index to ImenaLok and IkoniceJezici; index 6 is in Arabic script
	/// and goes through ArabicFixer.Fix before display.
	/// </summary>
	string[] Imena= new string[]{"English","Français","Español","Pусский","Deutsch","Português","العربية","Nederlands","Srpski","Hrvatski","Melayu","Türk","Italiano","Indonesia","Việt","Eλληνικά","Danske","ภาษาไทย","Polski"};
	/// <summary>
	/// Codes saved in PlayerPrefs and XMLParser.jezik; the hard-coded 19 in the loops must match
	/// these arrays and IkoniceJezici.
	/// </summary>
	string[] ImenaLok= new string[]{"Engleski","Francuski","Spanski","Ruski","Nemacki","Portugalski","Arapski","Holandski","Srpski","Hrvatski","Malezijski","Turski","Italijanski","Indonezanski","Vijetnamski","Grcki","Danski","Tajlandski","Poljski"};


	public XMLParser JezikSkripta;
	int BrojJezik= 0;
	
	void ProveriGoogle()
	{
		GameObject.Find("GooglePlay").SendMessage("ProveriSignIn");
	}

	bool prijavljen;
	public void ProverioGoogle(string pom)
	{
		Debug.Log("proverio google: "+pom);
		// Only the exact reply "logovan" counts as signed in; any other reply shows the sign-in
		// button.
		if(pom == "logovan")
		{
			prijavljen = true;
			SignInDugme.SetActive(false);
			SignOutDugme.SetActive(true);
		}
		else
		{
			prijavljen=false;
			SignInDugme.SetActive(true);
			SignOutDugme.SetActive(false);
		}
	}
	
	void OnEnable()
	{
		ProveriGoogle();

		// If the stored code matches no entry, for example on a first run with nothing saved,
		// every icon is hidden, English is shown and BrojJezik keeps its previous value.
		int pom= 0;
		string pomStr = PlayerPrefs.GetString("jezik");
		for(int i=0;i<19;i++)
		{
			if(ImenaLok[i]==pomStr)
			{
				IkoniceJezici[i].SetActive(true);
				pom = i;
				BrojJezik = i;
			}
			else
			{
				IkoniceJezici[i].SetActive(false);
			}
		}
		ImeJezika.text = Imena[pom];
		if(pom == 6)
			ImeJezika.text = ArabicFixer.Fix(ImeJezika.text);
	}
	
	public void PromeniJezik()
	{
		// Advances cyclically: from index 18 the increment gives 19, which wraps to 0.
		BrojJezik ++;
		if(BrojJezik == 19)
		{
			BrojJezik = 0;
		}
		for(int i =0;i<19;i++)
		{
			if(i == BrojJezik)
			{
				IkoniceJezici[i].SetActive(true);
			}
			else
			{
				IkoniceJezici[i].SetActive(false);
			}
		}
		ImeJezika.text = Imena[BrojJezik];
		if(BrojJezik == 6)
			ImeJezika.text = ArabicFixer.Fix(ImeJezika.text);
		// Both the static XMLParser.jezik and the saved preference are set before
		// JezikSkripta.PromeniJezik runs.
		XMLParser.jezik = ImenaLok[BrojJezik];
		PlayerPrefs.SetString("jezik",ImenaLok[BrojJezik]);
		
		JezikSkripta.PromeniJezik();
	}
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			
			if(!Komunikacija.Chartboost)
			{
				GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
			}
			else
			{
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
			}
			
		}
		if( Input.GetMouseButtonDown(0) )
		{
			rez = RaycastFunct(Input.mousePosition);
		}
		else if(Input.GetMouseButtonUp(0) && rez != string.Empty)
		{
			AnimateButton(GameObject.Find(rez),2);
			string gore = RaycastFunct(Input.mousePosition);
			if(rez == gore)
			{
				if(gore == "DugmeX")
				{
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
						GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","0");
				}
				else if(gore == "Dugme1")
				{
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","2");
				}
				else if(gore == "Dugme2")
				{
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
						// Dugme2 leaves the menu by loading scene index 1 directly.
						Application.LoadLevel(1);
				}
				else if(gore == "Dugme3")
				{
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
						PromeniJezik();
				}
				else if(gore == "Dugme4")
				{
					Debug.Log("more games");
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
						GameObject.Find("Komunikacija").SendMessage("MoreGames");
				}
				else if(gore == "Dugme5")
				{
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
						GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","3");
					}
				else if(gore == "Dugme6")
				{
						GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
						GameObject.Find("KontrolaSve").SendMessage("UkljuciEkran","9");
				}
				else if(gore == "Dugme7")
				{
						// Sign-out updates the buttons at once; sign-in only sends LogujSe, and
						// the buttons change only when ProverioGoogle is next called.
						if(prijavljen)
						{
							GameObject.Find("GooglePlay").SendMessage("IzlogujSe");
							SignInDugme.SetActive(true);
							SignOutDugme.SetActive(false);
							prijavljen=false;
						}
						else
						{
							GameObject.Find("GooglePlay").SendMessage("LogujSe");
						}
				}
			}
		}
	}
	
	void AnimateButton(GameObject btn,int  Onoff)
	{
	}
	
	
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit = new RaycastHit();
		
		Ray ray = HudCamera.ScreenPointToRay(tach+Vector3.forward*4.71f);        
		if (Physics.Raycast(ray, out hit, 30f)) 
		{
			return  hit.transform.name;
		}
		return string.Empty;
	}
}
