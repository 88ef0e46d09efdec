// Stand-in for the Unity engine's services: Application, Screen, Time, Input, PlayerPrefs,
// Resources and Debug, as the host sets them on a phone that is not here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;
		public static string persistentDataPath = ".";
		public static bool ugasena;

		public static void LoadLevel(int index) { Engine.sledeciNivo = index; }

		public static void Quit()
		{
			ugasena = true;
			Engine.Ispis("Quit");
		}

		/// <summary>Written at the end of the frame as a blank PNG, as the phone does it.</summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			string put = persistentDataPath + filename;
			Engine.naKrajuFrejma.Add(() => {
				File.WriteAllBytes(put, Texture2D.PraznaSlika(Screen.width * superSize, Screen.height * superSize));
				Engine.Ispis("screenshot " + put);
			});
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 720 by 1280 here, while Unity reports the device's real resolution.
		/// </summary>
		public static int width = 720, height = 1280;
	}

	public static class Time
	{
		public static float deltaTime, time, realtimeSinceStartup, timeScale = 1f;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		static bool drzi, drzao, pusten;
		static KeyCode taster, tasterFrejma;

		/// <summary>The host sets the finger for the next frame.</summary>
		public static void Postavi(Vector3 pozicija, bool pritisnut)
		{
			mousePosition = pozicija;
			drzi = pritisnut;
		}

		public static void Pusti(KeyCode key) { pusten = true; taster = key; }

		internal static void NoviFrejm()
		{
			dole = drzi && !drzao;
			gore = !drzi && drzao;
			drzao = drzi;
			tasterFrejma = pusten ? taster : KeyCode.None;
			pusten = false;
		}

		static bool dole, gore;
		/// <summary>
		/// Only button 0 is tracked here, so any other button reads false, where Unity also reports
		/// buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && dole; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && gore; }
		public static bool GetMouseButton(int button) { return button == 0 && drzao; }
		public static bool GetKeyUp(KeyCode key) { return key != KeyCode.None && tasterFrejma == key; }
	}

	/// <summary>Kept in a file in persistentDataPath, written on every change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> vrednosti;

		static string Fajl { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		public static Dictionary<string, string> Sve()
		{
			if (vrednosti == null) {
				vrednosti = new Dictionary<string, string>();
				if (File.Exists(Fajl))
					foreach (string red in File.ReadAllLines(Fajl)) {
						int i = red.IndexOf('=');
						if (i > 0) vrednosti[red.Substring(0, i)] = red.Substring(i + 1);
					}
			}
			return vrednosti;
		}

		static void Upisi(string key, string value)
		{
			Sve()[key] = value;
			Sacuvaj();
		}

		static void Sacuvaj()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(Fajl, Sve().Select(p => p.Key + "=" + p.Value));
		}

		public static bool HasKey(string key) { return Sve().ContainsKey(key); }
		public static void SetInt(string key, int value) { Upisi(key, value.ToString()); }
		public static void SetString(string key, string value) { Upisi(key, value); }
		public static string GetString(string key, string defaultValue = "") { return HasKey(key) ? Sve()[key] : defaultValue; }

		public static int GetInt(string key, int defaultValue = 0)
		{
			int v;
			return HasKey(key) && int.TryParse(Sve()[key], out v) ? v : defaultValue;
		}

		public static void DeleteKey(string key)
		{
			if (Sve().Remove(key)) Sacuvaj();
		}
	}

	public class TextAsset : Object
	{
		public string text;
		public override string ToString() { return text; }
	}

	/// <summary>Loads from the Resources folder copied beside the build (src/Resources).</summary>
	public static class Resources
	{
		public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		/// <summary>
		/// Only .xml, .txt, .png and .wav files beside the build are found, tried in that order,
		/// while Unity loads any imported asset type from its Resources folders.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string osnova = Path.Combine(Folder, path);
			Object o = null;
			if (File.Exists(osnova + ".xml")) o = new TextAsset { text = File.ReadAllText(osnova + ".xml") };
			else if (File.Exists(osnova + ".txt")) o = new TextAsset { text = File.ReadAllText(osnova + ".txt") };
			else if (File.Exists(osnova + ".png")) {
				Texture2D t = new Texture2D(2, 2);
				t.LoadImage(File.ReadAllBytes(osnova + ".png"));
				o = t;
			}
			else if (File.Exists(osnova + ".wav")) o = AudioClip.IzWav(File.ReadAllBytes(osnova + ".wav"));
			if (o == null || !systemTypeInstance.IsInstanceOfType(o)) return null;
			o.name = Path.GetFileName(path);
			return o;
		}

		/// <summary>
		/// Does nothing here, whereas Unity frees assets that are no longer referenced.
		/// </summary>
		public static void UnloadUnusedAssets() { }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Ispis(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Ispis("Error: " + message); }
	}
}
