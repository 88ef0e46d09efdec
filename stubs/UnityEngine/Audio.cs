// Stand-in for the Unity engine's sound: clips, sources that play in game time, the listener,
// and the microphone, which hears what the host gives it (Microphone.Cuj).
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		internal float[] podaci = new float[0];
		public int samples, channels = 1, frequency = 44100;
		public float length { get { return frequency == 0 ? 0f : (float)samples / frequency; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, podaci = new float[lengthSamples * channels] };
		}

		/// <summary>
		/// Reading past the end of the clip gives zeros in this stub, and SetData below drops what
		/// goes past the end; Unity wraps both around to the start of the clip. For example, a
		/// 10-sample buffer read at offset 95 of a 100-sample clip gets 5 samples and then 5 zeros.
		/// </summary>
		public bool GetData(float[] data, int offsetSamples)
		{
			if (this == Microphone.klip) Microphone.Dopuni();
			for (int i = 0; i < data.Length; i++) {
				int j = offsetSamples * channels + i;
				data[i] = j < podaci.Length ? podaci[j] : 0f;
			}
			return true;
		}

		public bool SetData(float[] data, int offsetSamples)
		{
			for (int i = 0; i < data.Length && offsetSamples * channels + i < podaci.Length; i++) podaci[offsetSamples * channels + i] = data[i];
			return true;
		}

		/// <summary>A 16-bit PCM WAV file.</summary>
		internal static AudioClip IzWav(byte[] b)
		{
			int kanali = BitConverter.ToInt16(b, 22), frekvencija = BitConverter.ToInt32(b, 24), i = 12;
			while (i + 8 <= b.Length && !(b[i] == 'd' && b[i + 1] == 'a' && b[i + 2] == 't' && b[i + 3] == 'a')) i += 8 + BitConverter.ToInt32(b, i + 4);
			int duzina = Math.Min(BitConverter.ToInt32(b, i + 4), b.Length - i - 8) / 2;
			float[] uzorci = new float[duzina];
			for (int k = 0; k < duzina; k++) uzorci[k] = BitConverter.ToInt16(b, i + 8 + 2 * k) / 32768f;
			AudioClip c = Create("wav", duzina / kanali, kanali, frekvencija, false);
			c.SetData(uzorci, 0);
			return c;
		}

		internal float Uzorak(double sekunda, int kanal, bool petlja)
		{
			if (samples == 0) return 0f;
			long i = (long)Math.Floor(sekunda * frequency);
			if (petlja) i = (i % samples + samples) % samples;
			return i < 0 || i >= samples ? 0f : podaci[i * channels + Math.Min(kanal, channels - 1)];
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f;
		float pocetak = -1f;

		public void Play() { pocetak = Time.time; }
		public void Stop() { pocetak = -1f; }

		/// <summary>Seconds into the clip, at the source's pitch.</summary>
		public float time { get { return pocetak < 0f ? 0f : (Time.time - pocetak) * pitch; } }

		public bool isPlaying
		{
			get { return pocetak >= 0f && clip != null && time < clip.length; }
		}
	}

	public enum FFTWindow { BlackmanHarris }

	public static class AudioListener
	{
		public static float volume = 1f;

		/// <summary>The magnitude spectrum of what the playing sources sound now (the last samples.Length*2 output samples at 44100 Hz).</summary>
		public static void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			int n = samples.Length * 2;
			if (n < 128 || n > 16384 || (n & (n - 1)) != 0) { Debug.LogError("Length of samples buffer must be a power of two between 64 and 8192."); return; }
			double[] re = new double[n], im = new double[n];
			foreach (GameObject g in Engine.Objekti.Where(g => g.activeInHierarchy))
				foreach (AudioSource s in g.komponente.OfType<AudioSource>().Where(s => s.isPlaying))
					for (int i = 0; i < n; i++) re[i] += s.clip.Uzorak(s.time - (n - i) * s.pitch / 44100.0, channel, false);
			for (int i = 0; i < n; i++) {
				double x = 2 * Math.PI * i / (n - 1);
				re[i] *= (0.35875 - 0.48829 * Math.Cos(x) + 0.14128 * Math.Cos(2 * x) - 0.01168 * Math.Cos(3 * x)) * volume;
			}
			for (int i = 1, j = 0; i < n; i++) {
				int b = n >> 1;
				for (; (j & b) != 0; b >>= 1) j ^= b;
				j ^= b;
				if (i < j) { double t = re[i]; re[i] = re[j]; re[j] = t; }
			}
			for (int d = 2; d <= n; d <<= 1)
				for (int k = 0; k < d / 2; k++) {
					double c = Math.Cos(-2 * Math.PI * k / d), s = Math.Sin(-2 * Math.PI * k / d);
					for (int a = k; a < n; a += d) {
						int b = a + d / 2;
						double xr = re[b] * c - im[b] * s, xi = re[b] * s + im[b] * c;
						re[b] = re[a] - xr; im[b] = im[a] - xi; re[a] += xr; im[a] += xi;
					}
				}
			for (int k = 0; k < samples.Length; k++) samples[k] = (float)(Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / n);
		}
	}

	/// <summary>The phone's microphone (one device): records in game time, hearing silence except what the host gives it.</summary>
	public static class Microphone
	{
		internal static AudioClip klip;
		static AudioClip naRedu;
		static float[] zvuk;
		static bool petlja;
		static float pocetak;
		static long upisano, zvukOd, cekaOd;

		/// <summary>The microphone hears this 16-bit PCM WAV next: from 0.3 s after the next Start, or from now if it is recording. Heard once.</summary>
		public static void Cuj(string wavPath)
		{
			Dopuni();
			naRedu = AudioClip.IzWav(File.ReadAllBytes(wavPath));
			cekaOd = upisano;
		}

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			End(deviceName);
			klip = AudioClip.Create("Microphone", Math.Max(1, lengthSec) * frequency, 1, frequency, false);
			petlja = loop;
			pocetak = Time.time;
			upisano = 0;
			cekaOd = (long)(0.3 * frequency);
			return klip;
		}

		public static int GetPosition(string deviceName)
		{
			Dopuni();
			return klip == null ? 0 : (int)(petlja ? upisano % klip.samples : upisano);
		}

		public static bool IsRecording(string deviceName) { return klip != null && (petlja || Proteklo() < klip.samples); }

		public static void End(string deviceName)
		{
			Dopuni();
			klip = null;
			zvuk = null;
		}

		static long Proteklo() { return (long)Math.Round((double)(Time.time - pocetak) * klip.frequency); }

		internal static void Dopuni()
		{
			if (klip == null) return;
			long kraj = petlja ? Proteklo() : Math.Min(Proteklo(), klip.samples);
			for (; upisano < kraj; upisano++) {
				if (naRedu != null && upisano >= cekaOd) {
					zvuk = new float[(long)((double)naRedu.samples * klip.frequency / naRedu.frequency)];
					for (int i = 0; i < zvuk.Length; i++)
						for (int k = 0; k < naRedu.channels; k++) zvuk[i] += naRedu.Uzorak((double)i / klip.frequency, k, false) / naRedu.channels;
					zvukOd = upisano;
					naRedu = null;
				}
				long j = upisano - zvukOd;
				klip.podaci[upisano % klip.samples] = zvuk != null && j >= 0 && j < zvuk.Length ? zvuk[j] : 0f;
			}
		}
	}
}
