/*
 * Localizes five TextMesh labels at Awake from the <jezik>Interfejs resource named by
 * XMLParser.jezik. Thai switches every label's font and material, texts come from fixed child
 * positions of the first XML node, and Arabic is reshaped last.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class XMLSpikes : MonoBehaviour {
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
		Tekstovi[0].text = node.ChildNodes[39].InnerText; // total score
		Tekstovi[1].text = node.ChildNodes[35].InnerText; // time given 
		Tekstovi[2].text = node.ChildNodes[36].InnerText; // time to add
		// Tekstovi needs at least five entries, and the file's entry order must put the matching
		// strings at these positions.
		Tekstovi[3].text = node.ChildNodes[81].InnerText;

		Tekstovi[4].text = node.ChildNodes[53].InnerText; // multi
	
		if (XMLParser.jezik == "Arapski") {
			SrediArapski ();
		} 
		
	}
	
	
	public void SrediArapski ()
	{
		// Only the first five labels are reshaped, matching the five filled above; fewer than five
		// entries would throw.
		for(int i = 0; i < 5; i++) {
			Tekstovi[i].text = ArabicSupport.ArabicFixer.Fix (Tekstovi[i].text);
		}
	}
}
