/*
 * Localizes eight TextMesh labels from the <jezik>Interfejs resource, using XMLParser.jezik as it
 * stands when Awake runs. Thai switches every label's font and material, each text comes from a
 * fixed child position, and Arabic text is reshaped afterwards. Calling PromeniJezik again
 * refreshes everything.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class XMLJump : MonoBehaviour {
	public Font Normalan,thaiFont;
	public Material NormalanMat,ThaiMat;
	public TextMesh[] Tekstovi;
	private TextAsset aset;


	void Awake()
	{

		PromeniJezik();
	}


	public void PromeniJezik()
	{
		for(int i=0;i<Tekstovi.Length;i++)
		{
			if(XMLParser.jezik=="Tajlandski")
			{

				Tekstovi[i].font = thaiFont;
				Tekstovi[i].GetComponent<Renderer>().material = ThaiMat;
			} else {
				Tekstovi[i].font = Normalan;
				Tekstovi[i].GetComponent<Renderer>().material = NormalanMat;
			}


		}

		string fajl = XMLParser.jezik + "Interfejs";
		aset = (TextAsset)Resources.Load("Lokalizacija/"+fajl, typeof(TextAsset));
		
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(aset.ToString());
		XmlNode node = doc.FirstChild;
		// Indices are positions among the first node's children, so Tekstovi needs at least eight
		// entries and the file's entry order must match.
		Tekstovi[0].text = node.ChildNodes[39].InnerText; // total score
		Tekstovi[1].text = node.ChildNodes[35].InnerText; // time given 
		Tekstovi[2].text = node.ChildNodes[36].InnerText; // time to add
		Tekstovi[3].text = node.ChildNodes[37].InnerText; // more time
		Tekstovi[4].text = node.ChildNodes[61].InnerText; // wrong answer
		Tekstovi[5].text = node.ChildNodes[96].InnerText; // multi1
		Tekstovi[6].text = node.ChildNodes[97].InnerText; // multi2
		Tekstovi[7].text = node.ChildNodes[98].InnerText; // multi

		if (XMLParser.jezik == "Arapski") {
			SrediArapski ();
		} 
		
	}

	
		/// <summary>
		/// Must run after the texts are assigned, since it transforms whatever each TextMesh
		/// currently holds.
		/// </summary>
		public void SrediArapski ()
		{
			for(int i = 0; i < Tekstovi.Length; i++) {
				Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix (Tekstovi[i].text);
			}
		}
	}
