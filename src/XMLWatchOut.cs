/*
 * Localizes the screen's text meshes. It picks the Thai or the normal font and material from
 * XMLParser.jezik, loads that language's Interfejs XML from Resources, and copies fixed children
 * of its root into the first eight texts. Arabic text is then reshaped.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class XMLWatchOut : MonoBehaviour {

	public Font Normalan;
	public Font thaiFont;
	public Material NormalanMat;
	public Material ThaiMat;
	
	public TextMesh[] Tekstovi;
	private TextAsset aset;
	
	void Awake () {
		PromeniJezik ();
	}

	public void PromeniJezik() {
		
		for (int i=0; i<Tekstovi.Length; i++) {
			if (XMLParser.jezik=="Tajlandski") {
				Tekstovi[i].font=thaiFont;
				Tekstovi[i].GetComponent<Renderer>().material=ThaiMat;
			} else {
				Tekstovi[i].font=Normalan;
				Tekstovi[i].GetComponent<Renderer>().material=NormalanMat;
			}
		}


		string fajl;
		XmlDocument theXmlDocument;
		
		// Load a XML file from Resources folder
		fajl = XMLParser.jezik + "Interfejs";
		// If no asset exists for the language, aset is null and the ToString call below throws.
		aset = (TextAsset)Resources.Load("Lokalizacija/"+fajl);
		
		// Loads a new XML document from the text of the asset
		theXmlDocument = new XmlDocument();
		theXmlDocument.XmlResolver = null;
		theXmlDocument.LoadXml(aset.ToString());
		
		// Gets the root element
		XmlNode rootNode = theXmlDocument.FirstChild;
		
		// These indices are positions among the root's children, so any reordering or extra nodes
		// in the XML shift them. Tekstovi needs at least eight entries.
		Tekstovi[0].text=rootNode.ChildNodes[39].InnerText;
		Tekstovi[1].text=rootNode.ChildNodes[35].InnerText;
		Tekstovi[2].text=rootNode.ChildNodes[36].InnerText;
		Tekstovi[3].text=rootNode.ChildNodes[37].InnerText;

		Tekstovi[4].text=rootNode.ChildNodes[57].InnerText;
		Tekstovi[5].text=rootNode.ChildNodes[58].InnerText;
		Tekstovi[6].text=rootNode.ChildNodes[59].InnerText;

		Tekstovi[7].text=rootNode.ChildNodes[54].InnerText;


		if (XMLParser.jezik=="Arapski") {
			SrediArapski();
		}
	}

	public void SrediArapski(){
		// Only the first eight texts are reshaped, matching the ones filled above.
		for (int i=0; i<8; i++) {
			Tekstovi[i].text=ArabicSupport.ArabicFixer.Fix(Tekstovi[i].text);
		}
	}


}
