/*
 * Main-menu localizer that also owns the language. Awake loads jezik from PlayerPrefs, defaulting
 * to Engleski, and records each label's starting scale. PromeniJezik then applies fonts, fills
 * labels 0 to 39 (except 30 and 34) and two static strings from the <jezik>Interfejs resource, and
 * rescales or reshapes for the language. It also asks Komunikacija to relocalize notifications and
 * activates one watermark.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;
public class XMLParser : MonoBehaviour {
	public GameObject[] WaterMarks;
	public TextMesh NaslovJezika, NaslovJezika2;
	public Font Normalan,thaiFont;
	public Material NormalanMat,ThaiMat;
	public TextMesh[] Tekstovi;
	private TextAsset aset;
	public static string MerryPoruka = "Merry Christmas!";
	public static string TextZaKamKord = "aaa";
	/// <summary>
	/// Read by the other localizers. It holds Engleski only until this Awake or Tutorijal's Start
	/// sets it from PlayerPrefs.
	/// </summary>
	public static string jezik = "Engleski";
	private float[] Velicine;
	private float velicinaNaslov = 0.081618f;
	void Awake()
	{
		if(PlayerPrefs.HasKey("jezik"))
		{
			jezik = PlayerPrefs.GetString("jezik");

		} else
		{
			PlayerPrefs.SetString("jezik","Engleski");
			jezik = "Engleski";

		}
		// Scales are captured once, before any rescaling, so SrediRuski and VratiVelicinu work
		// from the starting size and repeated language changes do not compound.
		Velicine = new float[Tekstovi.Length];
		for(int i=0;i<Tekstovi.Length;i++)
		{
			Velicine[i] = Tekstovi[i].transform.localScale.x;
		}
		velicinaNaslov = NaslovJezika.transform.localScale.x;
		PromeniJezik();
	}
	/// <summary>
	/// Only index koji stays active, and a value outside the array turns every watermark off.
	/// </summary>
	public void UkljuciWaterMark(int koji)
	{
		for(int i=0;i<WaterMarks.Length;i++)
		{
			if(i==koji)
				WaterMarks[i].SetActive(true);
			else
				WaterMarks[i].SetActive(false);
		}
	}
	public string VratiMiIme()
	{
		string fajl = jezik + "Interfejs";
		aset = (TextAsset)Resources.Load("Lokalizacija/"+fajl, typeof(TextAsset));

		XmlDocument doc = new XmlDocument();
		doc.LoadXml(aset.ToString());
		XmlNode node = doc.FirstChild;
		// Child 47 is the same entry that PromeniJezik stores in TextZaKamKord.
		return node.ChildNodes[47].InnerText;
	}
	// Use this for initialization
	void Start () {
	

	}
	
	
	public void PromeniJezik()
	{
		for(int i=0;i<Tekstovi.Length;i++)
		{
			// Under Tajlandski, labels 30 to 36 keep the normal font and material, and all others
			// switch.
			if(jezik=="Tajlandski" && (i<30 || i >36))
			{
				Debug.Log("menja");
				Tekstovi[i].font = thaiFont;
				Tekstovi[i].GetComponent<Renderer>().material = ThaiMat;
				continue;
			}
			Tekstovi[i].font = Normalan;
			Tekstovi[i].GetComponent<Renderer>().material = NormalanMat;
		


		}
		if(jezik=="Tajlandski")
		{
			NaslovJezika.font = thaiFont;
			NaslovJezika.GetComponent<Renderer>().material = ThaiMat;
		} else {
			NaslovJezika.font = Normalan;
			NaslovJezika.GetComponent<Renderer>().material = NormalanMat;
		}
		string fajl = jezik + "Interfejs";
		aset = (TextAsset)Resources.Load("Lokalizacija/"+fajl, typeof(TextAsset));

		XmlDocument doc = new XmlDocument();
		doc.LoadXml(aset.ToString());
		XmlNode node = doc.FirstChild;
		// Indices are positions among the first node's children, so Tekstovi needs at least 40
		// entries. Labels 30 and 34 are not filled here and keep their current text.
		Tekstovi[0].text = node.ChildNodes[4].InnerText; //home
		Tekstovi[1].text = node.ChildNodes[33].InnerText; //noviigrac
		Tekstovi[2].text = node.ChildNodes[95].InnerText; // are u sure
		Tekstovi[3].text = node.ChildNodes[11].InnerText; // best
		Tekstovi[4].text = node.ChildNodes[23].InnerText; // gem
		Tekstovi[5].text = node.ChildNodes[5].InnerText; // hogs
		Tekstovi[6].text = node.ChildNodes[78].InnerText; // next achiev
		Tekstovi[7].text = node.ChildNodes[12].InnerText;// top
		Tekstovi[8].text = node.ChildNodes[13].InnerText;// playtext
		Tekstovi[9].text = node.ChildNodes[45].InnerText;// general
		Tekstovi[10].text = node.ChildNodes[72].InnerText;// help
		Tekstovi[11].text = node.ChildNodes[74].InnerText;// tip
		Tekstovi[12].text = node.ChildNodes[75].InnerText;// how to
		Tekstovi[13].text = node.ChildNodes[76].InnerText;// comments
		Tekstovi[14].text = node.ChildNodes[26].InnerText;// replay
		Tekstovi[15].text = node.ChildNodes[27].InnerText;// ads
		Tekstovi[16].text = node.ChildNodes[25].InnerText; //score
		Tekstovi[17].text = node.ChildNodes[28].InnerText;// my app
	
		Tekstovi[18].text = node.ChildNodes[24].InnerText;// swine said
		Tekstovi[19].text = node.ChildNodes[40].InnerText;// updates
		Tekstovi[20].text = node.ChildNodes[43].InnerText;// rate
		Tekstovi[21].text = node.ChildNodes[19].InnerText;// shop
		Tekstovi[22].text = node.ChildNodes[44].InnerText;// online
		Tekstovi[23].text = node.ChildNodes[14].InnerText;// back
		Tekstovi[24].text = node.ChildNodes[79].InnerText;// routes
		Tekstovi[25].text = node.ChildNodes[0].InnerText;
		Tekstovi[26].text = node.ChildNodes[4].InnerText;// home end
		Tekstovi[27].text = node.ChildNodes[23].InnerText;// gems end
		Tekstovi[28].text = node.ChildNodes[78].InnerText;// achiev end
		Tekstovi[29].text = node.ChildNodes[38].InnerText;// freegems
	
		Tekstovi[31].text = node.ChildNodes[93].InnerText;//meet
		Tekstovi[32].text = node.ChildNodes[88].InnerText;//watch
		Tekstovi[33].text = node.ChildNodes[91].InnerText;//com
		Tekstovi[35].text = node.ChildNodes[92].InnerText;//more
		Tekstovi[36].text = node.ChildNodes[89].InnerText;//upd
		Tekstovi[37].text = node.ChildNodes[71].InnerText;//even
		Tekstovi[38].text = node.ChildNodes[99].InnerText;//change
		Tekstovi[39].text = node.ChildNodes[100].InnerText;//sad
		// These statics are refreshed on every language change for other scripts to read.
		XMLParser.TextZaKamKord = node.ChildNodes[47].InnerText;
		XMLParser.MerryPoruka = node.ChildNodes[87].InnerText;
		Debug.Log(XMLParser.TextZaKamKord);
		// Only one scaling path runs. Arabic text is reshaped and gets its recorded scale back.
		if(jezik=="Arapski")
		{
			SrediArapski();
			VratiVelicinu();
		} else if(jezik=="Ruski" || jezik == "Grcki")
			SrediRuski();
		else
		{
			VratiVelicinu();
		}
		// Komunikacija is optional: the message is sent only when an object with that name exists.
		if(GameObject.Find("Komunikacija")!=null)
			GameObject.Find("Komunikacija").SendMessage("LokalizujNotifikacije");
		// Ruski selects watermark 1, Spanski 2, Portugalski 3, and any other language 0.
		if(jezik=="Ruski")
			UkljuciWaterMark(1);
		else if(jezik == "Spanski")
			UkljuciWaterMark(2);
		else if(jezik == "Portugalski")
			UkljuciWaterMark(3);
		else
			UkljuciWaterMark(0);

	}
	public void VratiVelicinu()
	{
		for(int i=0;i<Tekstovi.Length;i++)
		{
			// Uses the stored x scale for both x and y and fixes z at 1.
			Tekstovi[i].transform.localScale = new Vector3(Velicine[i],Velicine[i],1f);
		}
		NaslovJezika.transform.localScale = new Vector3(velicinaNaslov,velicinaNaslov,1f);
	}
	public void SrediRuski()
	{
		for(int i=0;i<Tekstovi.Length;i++)
		{
			// Shrinks each label to 85% of its starting size (0.1 becomes 0.085), so Ruski and
			// Grcki text draws smaller.
			Tekstovi[i].transform.localScale = new Vector3(Velicine[i]*0.85f,Velicine[i]*0.85f,1f);
		}
		NaslovJezika.transform.localScale = new Vector3(velicinaNaslov*0.85f,velicinaNaslov*0.85f,1f);


	}	
	/// <summary>
	/// Must follow the text assignments, since it reshapes whatever each label holds, including
	/// labels 30 and 34 that PromeniJezik leaves unchanged.
	/// </summary>
	public void SrediArapski()
	{
		for(int i=0;i<Tekstovi.Length;i++)
		{
			Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);
		}
	}


}
