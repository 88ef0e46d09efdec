// Stand-in for the MicControlC plug-in (outside code, not on these machines): beside SlushanjeISmaranje,
// it hears whether somebody talks, records them until they stop and plays it back in a higher voice.
using UnityEngine;
using System.Collections;

public class MicControlC : MonoBehaviour
{
	public float prag = 0.02f, provera = 3f, tishina = 0.5f, najduze = 10f, visina = 1.4f;
	const int frekvencija = 44100;
	AudioClip mikrofon;
	AudioSource izvor;
	int odUzorka, proveren;

	/// <summary>Listens for a few seconds; answers ProverioSlushanje(true) once it hears something, else (false).</summary>
	public void ProveriSlushanje()
	{
		StopAllCoroutines();
		mikrofon = Microphone.Start(null, false, (int)(provera + najduze) + 2, frekvencija);
		odUzorka = proveren = 0;
		StartCoroutine(Proveri());
	}

	IEnumerator Proveri()
	{
		float kraj = Time.time + provera;
		while (Time.time < kraj) {
			yield return null;
			int poz = Microphone.GetPosition(null);
			if (Jachina(poz) > prag) {
				gameObject.SendMessage("ProverioSlushanje", true);
				yield break;
			}
			odUzorka = proveren = poz;
		}
		Microphone.End(null);
		gameObject.SendMessage("ProverioSlushanje", false);
	}

	/// <summary>Records from the sound just heard until half a second of quiet, plays it back and sends Pushtam(seconds).</summary>
	public void Snimaj()
	{
		if (!Microphone.IsRecording(null)) {
			mikrofon = Microphone.Start(null, false, (int)najduze + 2, frekvencija);
			odUzorka = proveren = 0;
		}
		StartCoroutine(Snimanje());
	}

	IEnumerator Snimanje()
	{
		int glasnoDo = proveren;
		while (true) {
			yield return null;
			bool radi = Microphone.IsRecording(null);
			int poz = radi ? Microphone.GetPosition(null) : mikrofon.samples;
			if (Jachina(poz) > prag) glasnoDo = poz;
			proveren = poz;
			if (!radi || poz - glasnoDo >= tishina * frekvencija || poz - odUzorka >= najduze * frekvencija) break;
		}
		Microphone.End(null);
		int n = System.Math.Max(0, glasnoDo - odUzorka);
		float[] podaci = new float[n];
		mikrofon.GetData(podaci, odUzorka);
		AudioClip snimak = AudioClip.Create("Snimak", n, 1, frekvencija, false);
		snimak.SetData(podaci, 0);
		izvor = GetComponent<AudioSource>() ?? gameObject.AddComponent<AudioSource>();
		izvor.clip = snimak;
		izvor.pitch = visina;
		izvor.Play();
		gameObject.SendMessage("Pushtam", snimak.length);
	}

	// RMS of what the microphone heard since the last check.
	float Jachina(int poz)
	{
		if (poz <= proveren) return 0f;
		float[] s = new float[poz - proveren];
		mikrofon.GetData(s, proveren);
		float zbir = 0f;
		foreach (float x in s) zbir += x * x;
		return Mathf.Sqrt(zbir / s.Length);
	}

	void OnDisable()
	{
		Microphone.End(null);
		if (izvor != null) izvor.Stop();
	}
}
