/*
 * PromeniBojuPozadine advances the indices and starts a one-second fade of the camera background;
 * the static flag and indices also drive menjanjePozadinePrepreka.
 */
using UnityEngine;

public class menjanjePozadineKamere : MonoBehaviour {
	public Color[] boja;
	public Camera kamera;
	float t = 0;
	public bool promeniBoju = false;
	public static bool menjanjebojePrepreka;
	float duration = 1f;
	public static int brojac1=1;
	public static int brojac = 0;
	
	void OnEnable()
	{
		brojac =0;
		brojac1=1;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(promeniBoju == true)
		{
			kamera.backgroundColor = Color.Lerp(boja[brojac],boja[brojac1],t);
			
			
			if (t < 1)
			{ 
				t += Time.deltaTime / duration; 
			}
			else
			{ 
				promeniBoju = false; 
				t = 0;      
			}     
		}
	}
	public void PromeniBojuPozadine(int poruka){
		promeniBoju = true;
		menjanjebojePrepreka = true;
		brojac ++;
		brojac1 ++;
		// Indices move together from 0,1: after 23 calls they are 23,24, and the next call wraps
		// both to 0,1, so boja needs 25 colors.
		if(brojac == 24){
			brojac =0;
		}
		if(brojac1 == 25){
			brojac1=1;
		}
		
	}

}
