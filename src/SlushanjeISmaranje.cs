/*
 * Runs one listen-then-talk cycle for an animated character. Enabling clears snima and asks
 * MikrofonSkripta to check. ProverioSlushanje then either starts recording or plays a bored idle,
 * and Pushtam plays talking for 1.4 times the recorded length. While talking, Update turns the low
 * spectrum bands into PricanjeFloat. Each ending path deactivates the object, and OnDisable then
 * resets the animation and notifies Udaranje.
 */
using UnityEngine;
using System.Collections;

public class SlushanjeISmaranje : MonoBehaviour
{
	public GameObject Udaranje;
	public Animator SvinjaAnimator;
	private float[] samples = new float[1024];
	private float reff = 0.1f;
	private float[] curValues = new float[8];
	private bool PocniSnimanje;
	private bool Slushaj;
	private float VremePoceo;
	private float VremeSnimanja;
	public static bool snima = false;
	private bool Prica;
	[Range(0f,10f)]
	public float OtvaranjeUsta = 8f;
	public MicControlC MikrofonSkripta;
	int pomSmaranje;
	float pom,drugipom;
	float rms,db;
	int count;
    float diff;

	/// <summary>
	/// Runs on both pause and resume because pauseStatus is ignored. Deactivating also stops this
	/// object's coroutines and triggers OnDisable.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		gameObject.SetActive(false);
	}

	void Update()
	{
		if(Prica)
	    {
			count = 0;
			diff = 0f;

			AudioListener.GetSpectrumData(samples, 0, FFTWindow.BlackmanHarris);
	 
	        for (int i = 0; i < 8; i++)
	        {
	            float average = 0f;
	   
	            // Band i covers 2^(i+1) samples (2, 4 ... 256), each weighted by its 1-based
	            // index, so the eight bands use samples 0 to 509. count keeps running across
	            // bands, so the divisor is the total so far: band 1 divides by 6, not 4.
	            for (int j = 0; j < Mathf.Pow(2, i) * 2; j++)
	            {
	                average += samples[count] * (count + 1);
	                count++;
	            }
	       
	            average /= count;
	       
	            diff = Mathf.Clamp(average * 10 - curValues[i], 0, 4);
	            curValues[i] = average * 10;
	        }

			pom = 0f;
			for(int i = 0;i<3;i++)
			{
				pom+=curValues[i];
			}
			pom = pom*OtvaranjeUsta;

		
			// Either branch gives the midpoint of the two values, e.g. 0.2 and 0.6 give 0.4, which
			// halves each jump before the clamp to 0..0.8.
			if(drugipom<pom)
			{
				drugipom = Mathf.Lerp(drugipom,pom,0.5f);
			}
			else 
				drugipom = Mathf.Lerp(pom,drugipom,0.5f);
			drugipom = Mathf.Clamp(drugipom,0f,0.8f);
			SvinjaAnimator.SetFloat("PricanjeFloat",drugipom);


		}
	}
	public void PrekiniSlushanje()
	{
		gameObject.SetActive(false);
	}
	// Use this for initialization
	void Start () {
	
	}

	public void Pushtam(float time)
	{
		Debug.Log("Snimio je "+time+" sekundi");
		StartCoroutine(CekajGovor(time));

	}

	IEnumerator CekajGovor(float time)
	{
		Prica = true;
		SvinjaAnimator.SetInteger("ModelAnimacija",35);

		
		yield return new WaitForSeconds(time*1.4f);
		Prica = false;
		Debug.Log("zavrshava");
		SvinjaAnimator.SetFloat("PricanjeFloat",0f);
		gameObject.SetActive(false);
	}

	public void ProverioSlushanje(bool cuo)
	{
		if(cuo)
		{
		 	MikrofonSkripta.Snimaj();
			snima = true;
			SvinjaAnimator.SetInteger("ModelAnimacija",3);
		}
		else
		{
			StartCoroutine("PustiSmaranje");

		}

	}

	IEnumerator SlushaAnim()
	{
		yield return new WaitForSeconds(0.3f);
		SvinjaAnimator.SetInteger("ModelAnimacija",3);
	}

	void OnEnable()
	{
		Debug.Log("enable");
		snima = false;
		MikrofonSkripta.ProveriSlushanje();

	}
	void OnDisable()
	{
		SvinjaAnimator.SetInteger("ModelAnimacija",2);
	    // DontRequireReceiver stops Unity from logging an error when Udaranje has no
	    // UgashenoSnimanje handler.
	    Udaranje.SendMessage("UgashenoSnimanje",SendMessageOptions.DontRequireReceiver);
	
	}

	IEnumerator PustiSmaranje()
	{

		pomSmaranje++;
		Debug.Log("smara se bre");
		// Only every sixth bored call (the 6th, 12th and so on) plays animation 5 with sound 3 and
		// waits 3.1 seconds.
		if(pomSmaranje%6==0)
		{
			SvinjaAnimator.SetInteger("ModelAnimacija",5);
			GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",3);
			yield return new WaitForSeconds(3.1f);
		}
		yield return null;
		SvinjaAnimator.SetInteger("ModelAnimacija",2);
		gameObject.SetActive(false);

	}
}
