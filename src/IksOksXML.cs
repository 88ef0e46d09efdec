/*
 * Loads a per-language interface XML from Resources each time the object is enabled and fills the
 * text meshes from selected child nodes of its first node. Font and material are switched for Thai
 * before the text is filled, and Arabic strings are reshaped afterwards.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class IksOksXML : MonoBehaviour 
{
	public Font ObicanFont;
	public Material ObicanFontMaterijal;

	public Font taiFont;
	public Material taiMaterijal;

	public TextMesh[] Tekstovi;
	private TextAsset aset;
	/// <summary>
	/// Child-node indices, one per entry of Tekstovi. The repeats 110 and 112 mean two meshes show
	/// the same string each.
	/// </summary>
	int[] brojkeZaTekstove = new int[9]  {107,108,109,111,110,110,112,112,113};

	void OnEnable () 
	{
		PromeniJezik();
	}

	public void PromeniJezik () 
	{
		// Falls back to "Engleski" when no language is saved, so the resource becomes
		// "EngleskiInterfejs".
		string imeJezika = PlayerPrefs.GetString("jezik", "Engleski");
		imeJezika = imeJezika + "Interfejs";
	
		aset = (TextAsset)Resources.Load("Lokalizacija/" + imeJezika);
		XmlDocument doc = new System.Xml.XmlDocument();
		doc.LoadXml(aset.ToString());

		XmlNode cvorKorenski = doc.FirstChild;
				
		//PREUZMI TEKSTOVE U PANELE I DUGMICE
	    if(imeJezika == "TajlandskiInterfejs")
		{
			PromeniFontZaTai();
		}

		else if(imeJezika != "TajlandskiInterfejs")
		{
			VratiObicanFont();
		}

		for (int i = 0 ; i < brojkeZaTekstove.Length ; i++)
		{
			Tekstovi[i].text = cvorKorenski.ChildNodes[brojkeZaTekstove[i]].InnerText;
		}
		
		// This has to run after the loop, because ArabicFixer rewrites the text that was just
		// assigned.
		if(imeJezika == "ArapskiInterfejs")
		{
			SrediArapskiObicni();
		}
	}

	void PromeniFontZaTai()
	{
		for (int i = 0 ; i < brojkeZaTekstove.Length  ; i++)
		{
			Tekstovi[i].font = taiFont;
			Tekstovi[i].GetComponent<Renderer>().material = taiMaterijal;
		}
	}

	void VratiObicanFont()
	{
		for (int i = 0 ; i < brojkeZaTekstove.Length ; i++)
		{
			Tekstovi[i].font = ObicanFont;
			Tekstovi[i].GetComponent<Renderer>().material = ObicanFontMaterijal;
		}
	}

	void SrediArapskiObicni()
	{
		for (int i = 0 ; i < brojkeZaTekstove.Length ; i++)
		{
			Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);
		}
	}
}
