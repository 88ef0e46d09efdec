/*
 * Runs a four-step tutorial gated by stanje: tap the lower middle of the head, slap across either
 * side of the head, tap the left hand, then swipe left, after which level 2 loads. Each Ispunio
 * coroutine holds stanje at 0 while its sound and animation play, so gestures are ignored. It then
 * sets the next step and the matching Ruka hint. Update classifies each press by the collider it
 * hits and resolves the gesture on release.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using System.Xml;

public class Tutorijal : MonoBehaviour {

	public AudioSource[] Zvuci;
	public Font Normalan,thaiFont;
	public Material NormalanMat,ThaiMat;
	public TextMesh SkipText;
	private int stanje = 1;
	public Animator ModelAnim,Ruka;
	private Vector3 PozicijaMis;
	private string rez;
	private bool poceoSwipe;
	private bool poceoSamar,poceoSamarDesno;
	private TextAsset aset;
	public GameObject GlavaColl,RukaColl,Zvono;

	// Use this for initialization
	void Start () {
	ModelAnim.SetInteger("ModelAnimacija",2);
		Ruka.SetInteger("Animacija",1);
		// A missing jezik key is written as Engleski, so later scenes read the same value.
		if(PlayerPrefs.HasKey("jezik"))
		{
			XMLParser.jezik = PlayerPrefs.GetString("jezik");
			
		} else
		{
			PlayerPrefs.SetString("jezik","Engleski");
			XMLParser.jezik = "Engleski";
			
		}
		PromeniJezik();
	}

	public void PromeniJezik()
	{

		string fajl = XMLParser.jezik + "Interfejs";
		aset = (TextAsset)Resources.Load("Lokalizacija/"+fajl, typeof(TextAsset));
		
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(aset.ToString());
		XmlNode node = doc.FirstChild;

		if(XMLParser.jezik=="Tajlandski")
		{
			SkipText.font = thaiFont;
			SkipText.GetComponent<Renderer>().material = ThaiMat;
		} else {
			SkipText.font = Normalan;
			SkipText.GetComponent<Renderer>().material = NormalanMat;
		}

		// Children of the first XML node are read by position, so the entry order in the
		// localization file decides that index 34 is the skip label.
		SkipText.text = node.ChildNodes[34].InnerText;
	}
	IEnumerator Ispunio1()
	{

		GlavaColl.SetActive(false);
		stanje = 0;

		GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",6);

		ModelAnim.SetInteger("ModelAnimacija",12);
		Ruka.SetInteger("Animacija",0);
		yield return new WaitForSeconds(2f);
		ModelAnim.SetInteger("ModelAnimacija",2);
		Ruka.SetInteger("Animacija",2);
		stanje = 2;
	}

	IEnumerator Ispunio2(bool Levo)
	{
		stanje = 0;
		GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",1);
		if(Levo)
			ModelAnim.SetInteger("ModelAnimacija",10);
		else
			ModelAnim.SetInteger("ModelAnimacija",31);
		Ruka.SetInteger("Animacija",0);
		yield return new WaitForSeconds(1f);
		ModelAnim.SetInteger("ModelAnimacija",2);
		Ruka.SetInteger("Animacija",3);
		stanje = 3;
	}

	IEnumerator Ispunio3()
	{
		RukaColl.SetActive(false);
		stanje = 0;
		
		Zvono.SetActive(true);
		GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",21);
		ModelAnim.SetInteger("ModelAnimacija",32);
		Ruka.SetInteger("Animacija",0);
		yield return new WaitForSeconds(1.5f);
		Zvono.SetActive(false);
		ModelAnim.SetInteger("ModelAnimacija",2);
		Ruka.SetInteger("Animacija",4);
		stanje = 4;
	}

	IEnumerator Ispunio4()
	{
		stanje = 0;
		
		GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",25);
		ModelAnim.SetInteger("ModelAnimacija",15);
		Ruka.SetInteger("Animacija",0);
		yield return new WaitForSeconds(4f);
		ModelAnim.SetInteger("ModelAnimacija",2);
		yield return new WaitForSeconds(0.5f);
		// Level 2 loads 4.5 seconds after the last step begins.
		Application.LoadLevel(2);

	}

	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// Escape leaves the tutorial, unless Komunikacija reports an open Chartboost view; in
			// that case the view is closed instead.
			if(!Komunikacija.Chartboost)
				Application.LoadLevel(2);
			else
				GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
		}
		if(Input.GetMouseButtonDown(0))
		{

			PozicijaMis = Input.mousePosition;
			rez = RaycastFunct(Input.mousePosition);
			Debug.Log(rez);
			// The press decides the gesture. Empty space or Stomak starts a swipe, and the two
			// head-side colliders start a slap. Any other collider is left for the tap check on
			// release.
			if(rez==string.Empty || rez=="Stomak")
			{
			
				poceoSwipe = true;
				
			} else if (rez == "GlavaLevoColl")
			{
				poceoSamar = true;
			
			} else if(rez=="GlavaDesnoColl")
			{
				poceoSamarDesno = true;
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			string Zadnja = RaycastFunct(Input.mousePosition);
			
			if(poceoSwipe)
			{
				poceoSwipe = false;
				Swipe( Input.mousePosition);
			} else if(poceoSamar)
			{
				// A left slap must travel more than a fifteenth of the screen width (over 72 px on
				// a 1080 px screen), and it counts only at step 2.
				if(PozicijaMis.x-Input.mousePosition.x>Screen.width/15f && stanje==2)
				{
					Debug.Log("samar");
					StartCoroutine("Ispunio2",true);
				}
				poceoSamar = false;
			} else if(poceoSamarDesno)
			{
				if(Input.mousePosition.x-PozicijaMis.x>Screen.width/15f&& stanje==2)
				{
					Debug.Log("samardesno");
					StartCoroutine("Ispunio2",false);
				}
				poceoSamarDesno = false;
			}
			else if(rez==Zadnja)
			{
				Debug.Log(Zadnja);
				// A tap needs the same collider at press and release. SkipDugme works at any step.
				if(Zadnja=="GlavaSredinaDoleColl" && stanje==1)
				{
					StartCoroutine("Ispunio1");
				} else if(Zadnja=="LevaRukaColl" && stanje==3)
				{
					StartCoroutine("Ispunio3");
				} else if(Zadnja=="SkipDugme")
				{
					GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",18);
					Application.LoadLevel(2);
				}
		}

		}
	}
	//Swipe


	public void Swipe(Vector3 PozMish)
	{
		float deltax = PozMish.x - PozicijaMis.x;
		float deltay = PozMish.y - PozicijaMis.y;
		Debug.Log(deltax);
		Debug.Log(Screen.width/4f);
		// Leftward movement over a quarter of the width counts, e.g. 270 px on a 1080 px screen,
		// but it advances only at step 4.
		if (-deltax > Screen.width/4f) {		
			Debug.Log ("Na levo");
			if(stanje==4)
				StartCoroutine("Ispunio4");

		}
	
	}
	
	private string RaycastFunct(Vector3 tach)
	{
		Ray ray;
		RaycastHit hit;
		
		ray = Camera.main.ScreenPointToRay(tach+ Vector3.forward*4.71f) ;
		if (Physics.Raycast( ray, out hit, 50.0f )){
			return hit.transform.name;
		}
		return string.Empty;
		
	}


	
}
