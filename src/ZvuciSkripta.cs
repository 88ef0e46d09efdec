/*
 * Sound player that survives scene loads through DontDestroyOnLoad. PustiZvuk plays one clip and
 * stops every other source, loops included. PustiLoop starts a clip only if it is not already
 * playing, so repeated calls do not restart it.
 */
using UnityEngine;

public class ZvuciSkripta : MonoBehaviour {
	public AudioSource[] Zvuci;
	// Use this for initialization

	void Start () {
		DontDestroyOnLoad(gameObject);

	}
	
	public void PustiZvuk(int zvuk)
	{
		Zvuci[zvuk].Play();
		for(int i=0;i<Zvuci.Length;i++)
		{
			if(i!=zvuk)
				Zvuci[i].Stop();
		}
	}
	public void PustiLoop(int zvuk)
	{
		if(!Zvuci[zvuk].isPlaying)
		Zvuci [zvuk].Play ();
	}
	public void ZaustaviLoop(int zvuk)
	{
		Zvuci[zvuk].Stop();
	}
	public void ZaustaviSveLoopove()
	{
		for(int i=0;i<Zvuci.Length;i++)
			 Zvuci[i].Stop();
	}
}
