/*
 * While menjanjePozadineKamere.menjanjebojePrepreka is set, fades every object tagged prepreka,
 * gore, dole or ostaleprepreke from boja[brojac] to boja[brojac1], using the camera script's
 * indices, over about one second, then clears that flag. Objects are gathered once in Start, so
 * ones tagged later are not recolored.
 */
using UnityEngine;

public class menjanjePozadinePrepreka : MonoBehaviour {
	public Color[] boja;
	float t = 0;
	int brojac;
	float duration = 1f;
	
	GameObject[] SvePreprekeLevoDesno;
	GameObject[] SvePreprekeGore;
	GameObject[] SvePreprekeDole;
	GameObject[] SvePreprekeOstale;
	int brojac1 = 1;
	
	void Start(){
		SvePreprekeLevoDesno = GameObject.FindGameObjectsWithTag("prepreka");
		SvePreprekeGore = GameObject.FindGameObjectsWithTag("gore");
		SvePreprekeDole = GameObject.FindGameObjectsWithTag("dole");
		SvePreprekeOstale = GameObject.FindGameObjectsWithTag("ostaleprepreke");
	}
	
	// Update is called once per frame
	void Update () {
		if(menjanjePozadineKamere.menjanjebojePrepreka == true)
		{
			// This script's boja must be as long as the indices reach, 25 entries under the camera
			// script's wrap.
			for(int i= 0;i<SvePreprekeLevoDesno.Length;i++) {
				SvePreprekeLevoDesno[i].GetComponent<Renderer>().material.color = Color.Lerp(boja[menjanjePozadineKamere.brojac],boja[menjanjePozadineKamere.brojac1],t);
				
			}
			for(int i= 0;i<SvePreprekeGore.Length;i++) {
				SvePreprekeGore[i].GetComponent<Renderer>().material.color = Color.Lerp(boja[menjanjePozadineKamere.brojac],boja[menjanjePozadineKamere.brojac1],t);			
			}
			for(int i= 0;i<SvePreprekeDole.Length;i++) {
				SvePreprekeDole[i].GetComponent<Renderer>().material.color = Color.Lerp(boja[menjanjePozadineKamere.brojac],boja[menjanjePozadineKamere.brojac1],t);		
			}
			for(int i= 0;i<SvePreprekeOstale.Length;i++) {
				SvePreprekeOstale[i].GetComponent<Renderer>().material.color = Color.Lerp(boja[menjanjePozadineKamere.brojac],boja[menjanjePozadineKamere.brojac1],t);
			}
			// Lerp clamps t, so the frame that finds t at or past 1 has already applied the final
			// color before the flag is cleared.
			if (t < 1)
			{ 
				t += Time.deltaTime / duration; 
			}
			else
			{ 
				menjanjePozadineKamere.menjanjebojePrepreka = false; 
				t = 0;      
			}     
			
		}
	}
	
}
