/*
 * Plays a joke and lip-syncs the model to it. PustamVic restarts the sequence, which plays the
 * "vicevi/p" clip, then the "vicevi/o" clip, then a 2-second laugh loop before returning to idle
 * animation 2. While PricaVic is true, Update reads the listener spectrum each frame, sums the
 * lowest bands into a mouth value and writes it to "PricanjeFloat".
 */
using UnityEngine;
using System.Collections;

public class VicHolder : MonoBehaviour {

    public AudioSource Vic;
    private bool PricaVic=false;
    public Animator ModelAnim;
    private float pom;
    private float drugipom;
    private float rms;
    private float db;
    /// <summary>
    /// Only the first 510 of these bins are read by the eight bands: 2 + 4 + ... + 256.
    /// </summary>
    private float[] samples = new float[1024];
    private float reff = 0.1f;
    private float[] curValues=new float[8];
    private int count=0;
    private float diff=0f;
    [Range(0f,10f)]
    public float OtvaranjeUsta = 8f;

	// Use this for initialization
	void Start () {
        ModelAnim.SetInteger("ModelAnimacija",2);
    }
	
	// Update is called once per frame
	void Update () {
        if (PricaVic)
        {
            count = 0;
            diff = 0f;
            AudioListener.GetSpectrumData(samples, 0, FFTWindow.BlackmanHarris);
            for (int i = 0; i < 8; i++)
            {
                float total = 0f;
                // Band i reads 2^(i+1) bins, each weighted by its index plus one. For example,
                // band 0 reads bins 0 and 1 and divides by count 2. Later bands divide by the
                // running count rather than their own width.
                for (int j = (int)Mathf.Pow(2, i) * 2; j > 0; j--)
                {
                    total += samples[count] * (count + 1);
                    count++;
                }
                total /= count;
                diff = Mathf.Clamp(total * 10f - curValues[i], 0f, 4f);
                curValues[i] = total * 10f;
            }
            pom = 0f;
            // Only the three lowest bands, bins 0 to 13, drive the mouth.
            for (int i = 0; i < 3; i++)
            {
                pom += curValues[i];
            }
            pom = pom * OtvaranjeUsta;
            // Both branches take the midpoint of the old and new values, which halves each jump.
            // The result is then kept within 0 to 0.8.
            if (drugipom < pom)
            {
                drugipom = Mathf.Lerp(drugipom, pom, 0.5f);
            }
            else
            {
                drugipom = Mathf.Lerp(pom, drugipom, 0.5f);
            }
            drugipom = Mathf.Clamp(drugipom, 0f, 0.8f);
            ModelAnim.SetFloat("PricanjeFloat", drugipom);
        }
    }

    IEnumerator PustiVic(string KojiVic) {
        ModelAnim.SetInteger("ModelAnimacija", 35);
        PricaVic = true;
        Debug.Log("krece vic");
        Vic.clip = Resources.Load("vicevi/p" + KojiVic) as AudioClip;
        Vic.Play();
        // The answer starts half a second after the question clip ends.
        yield return new WaitForSeconds(Vic.clip.length+0.5f);
        StartCoroutine("PustiOdgovor", KojiVic);
    }

    IEnumerator PustiOdgovor(string KojiVic) {
        Debug.Log("krece odgovor");
        Vic.clip = Resources.Load("vicevi/o" + KojiVic) as AudioClip;
        Vic.Play();
		Resources.UnloadUnusedAssets ();
        yield return new WaitForSeconds(Vic.clip.length);
        PricaVic = false;
        GameObject.Find("ZvuciSve").SendMessage("PustiLoop", 23);
        ModelAnim.SetInteger("ModelAnimacija", 6);
        yield return new WaitForSeconds(2f);
        GameObject.Find("ZvuciSve").SendMessage("ZaustaviLoop", 23);
        ModelAnim.SetInteger("ModelAnimacija", 2);
    }

    public void PustamVic(string KojiVic) {
        if (Vic.isPlaying)
        {
            Vic.Stop();
        }
        // Stopping both coroutines makes a new joke cancel any question or answer still pending.
        StopCoroutine("PustiVic");
        StopCoroutine("PustiOdgovor");
        StartCoroutine("PustiVic", KojiVic);
    }
}
