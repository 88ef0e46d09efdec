// The engine's part on the phone: sets the screen and the data folder, loads level 0, and runs
// frames as the commands on standard input ask (see README).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>The camera that the level's scripts get in their empty Camera fields.</summary>
	public static Camera KameraZaDugmad;

	static void Main(string[] args)
	{
		Screen.width = 720;
		Screen.height = 1280;
		// The data folder is the first argument, or "podaci" under the working folder, made
		// absolute.
		Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "podaci");
		Directory.CreateDirectory(Application.persistentDataPath);
		Nivoi.Registruj();
		Engine.UcitajNivo(0);
		string red;
		// The loop stops at the end of input or once the application quits. A failing command
		// prints its message, and the loop goes on.
		while (!Application.ugasena && (red = Console.ReadLine()) != null) {
			try { Komanda(red.Trim()); }
			catch (Exception e) { Console.WriteLine("error: " + e.Message); }
		}
	}

	static void Komanda(string red)
	{
		// The line splits into at most four parts, so the last part keeps its spaces. For example,
		// "send Obj Msg a b" passes "a b" as the message argument.
		string[] d = red.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
		if (d.Length == 0 || d[0].StartsWith("#")) return;
		switch (d[0]) {
		case "tap":
			// A tap takes two frames: one with the touch pressed and one with it released at the
			// same point.
			Vector3 p = Tacka(d[1]);
			Input.Postavi(p, true);
			Engine.Frame();
			Input.Postavi(p, false);
			Engine.Frame();
			break;
		case "drag":
			Vector3 od = Tacka(d[1]), pomak = new Vector3(Broj(d[2]), Broj(d[3]));
			Input.Postavi(od, true);
			Engine.Frame();
			// A drag moves the touch in six equal steps, one frame each, and then releases at od +
			// pomak. For example, "drag X 60 0" moves it 10 pixels per frame.
			for (int i = 1; i <= 6; i++) {
				Input.Postavi(od + pomak * (i / 6f), true);
				Engine.Frame();
			}
			Input.Postavi(od + pomak, false);
			Engine.Frame();
			break;
		case "key":
			Input.Pusti((KeyCode)Enum.Parse(typeof(KeyCode), d[1]));
			Engine.Frame();
			break;
		case "pause":
		case "resume":
			Engine.Pauza(d[0] == "pause");
			break;
		case "wait":
			// The number of seconds is divided by the frame step and rounded. For example, a wait
			// of 0.5 with a step of 0.1 runs 5 frames, and it stops early if the application
			// quits.
			for (int i = (int)Math.Round(Broj(d[1]) / Engine.Korak); i > 0 && !Application.ugasena; i--) Engine.Frame();
			break;
		case "send":
			// When no argument is given, SendMessage gets null.
			Aktivan(d[1]).SendMessage(d[2], d.Length > 3 ? d[3] : null);
			break;
		case "type":
			// The text is taken from the whole line after "type ", so its inner spaces survive. A
			// bare "type" gives an empty string.
			GUI.Otkucano = red.Length > 5 ? red.Substring(5) : "";
			Engine.Frame();
			break;
		case "show":
			// Only active root objects are walked. With a name, Prikazi prints nothing until it
			// reaches that object.
			foreach (GameObject k in Engine.Objekti.Where(o => o.transform.parent == null && o.activeInHierarchy).ToList())
				Prikazi(k.transform, 0, d.Length == 1 ? null : d[1]);
			if (GUI.Tekst != null && d.Length == 1) Console.WriteLine("textfield \"" + GUI.Tekst + "\"");
			break;
		case "prefs":
			foreach (var v in PlayerPrefs.Sve().OrderBy(v => v.Key)) Console.WriteLine(v.Key + "=" + v.Value);
			break;
		case "mic":
			Microphone.Cuj(d[1]);
			break;
		default:
			Console.WriteLine("error: unknown command " + d[0]);
			break;
		}
	}

	static float Broj(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	static IEnumerable<Camera> Kamere()
	{
		return Engine.Objekti.Select(o => o.GetComponent<Camera>()).Where(c => c != null);
	}

	static GameObject Aktivan(string ime)
	{
		GameObject g = GameObject.Find(ime);
		if (g == null) throw new Exception("no active object " + ime);
		return g;
	}

	/// <summary>The screen point of an active object: through the camera whose view holds it.</summary>
	static Vector3 Tacka(string ime)
	{
		if (ime == "-") return SlobodnaTacka();
		GameObject g = Aktivan(ime);
		foreach (Camera c in Kamere().Where(c => c.gameObject.activeInHierarchy)) {
			Vector3 s = c.WorldToScreenPoint(g.transform.position);
			// The first active camera that sees the point on screen and in front of it wins. If
			// none does, the result is a point off the screen.
			if (s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height && s.z > 0) return new Vector3(s.x, s.y);
		}
		return new Vector3(-1f, -1f);
	}

	/// <summary>A point of the screen where no camera sees any collider, active or not.</summary>
	static Vector3 SlobodnaTacka()
	{
		List<Collider> svi = Engine.Objekti.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
		// The screen is tried as a grid of 90-pixel cells, 8 across and 14 down, from the centre
		// outward. Cells 51, 52, 59 and 60 all score 1, and the stable sort tries 51 first, which
		// is (45 + 270, 1280 - 45 - 540) = (315, 695).
		foreach (int i in Enumerable.Range(0, 8 * 14).OrderBy(i => Math.Abs(i % 8 - 3.5f) + Math.Abs(i / 8 - 6.5f))) {
			Vector3 s = new Vector3(45f + 90f * (i % 8), Screen.height - 45f - 90f * (i / 8));
			bool slobodno = Kamere().All(k => {
				Vector3 w = k.ScreenToWorldPoint(s);
				// A point counts as covered if any collider, active or not, lies within half its
				// size plus 0.4 world units of it. The point must be free through every camera.
				return !svi.Any(c => Math.Abs(w.x - c.transform.position.x) <= c.size.x / 2f + 0.4f && Math.Abs(w.y - c.transform.position.y) <= c.size.y / 2f + 0.4f);
			});
			if (slobodno) return s;
		}
		// When all 112 cells are covered, the result is a point near the bottom-left corner.
		return new Vector3(1f, 1f);
	}

	static void Prikazi(Transform t, int dubina, string ime)
	{
		GameObject g = t.gameObject;
		// An inactive object hides its whole subtree, whatever its children's own state.
		if (!g.activeSelf) return;
		// Each object with the asked name starts a new listing at depth 0, with its subtree.
		if (g.name == ime) { ime = null; dubina = 0; }
		if (ime == null) Console.WriteLine(new string(' ', 2 * dubina) + g.name + Opis(g));
		foreach (Transform d in t.Cast<Transform>().ToList()) Prikazi(d, dubina + 1, ime);
	}

	static string Opis(GameObject g)
	{
		string s = "";
		TextMesh tm = g.GetComponent<TextMesh>();
		if (tm != null) s += " text=\"" + tm.text + "\"" + (tm.font != null ? " font=" + tm.font.name : "");
		GUIText gt = g.GetComponent<GUIText>();
		if (gt != null) s += " text=\"" + gt.text + "\"";
		Animator a = g.GetComponent<Animator>();
		if (a != null && a.Parametri.Count > 0)
			s += " anim{" + string.Join(", ", a.Parametri.Select(p => p.Key + "=" + Format(p.Value))) + "}";
		AudioSource zv = g.GetComponent<AudioSource>();
		if (zv != null && zv.isPlaying) s += " playing=" + zv.clip.name;
		Renderer r = g.GetComponent<Renderer>();
		if (r != null) {
			if (r.material.name != null) s += " material=" + r.material.name;
			// The colour is shown only when it differs from white in red, green or blue. Alpha is
			// ignored.
			if (r.material.color.r != 1f || r.material.color.g != 1f || r.material.color.b != 1f) s += " color=" + r.material.color;
			if (r.material.mainTexture != null) s += " texture=" + r.material.mainTexture.name + " " + r.material.mainTexture.width + "x" + r.material.mainTexture.height;
		}
		SpriteRenderer sr = r as SpriteRenderer;
		if (sr != null && sr.sprite != null) s += " sprite=" + sr.sprite.name;
		Camera c = g.GetComponent<Camera>();
		if (c != null) s += " background=" + c.backgroundColor;
		if (g.transform.localPosition != Vector3.zero) s += " pos=" + g.transform.localPosition;
		if (g.transform.localScale != Vector3.one) s += " scale=" + g.transform.localScale;
		return s;
	}

	/// <summary>
	/// Floats are printed with at most three decimals: 0.5 gives "0.5" and 1.23456 gives "1.235".
	/// </summary>
	static string Format(object v) { return v is float ? ((float)v).ToString("0.###", System.Globalization.CultureInfo.InvariantCulture) : v.ToString(); }

	/// <summary>
	/// Fills each empty public field of an engine type, as the level file would: a new child named
	/// after the field (arrays get the given number of entries, named field + index).
	/// </summary>
	public static void Popuni(Component skripta, params object[] nizovi)
	{
		foreach (FieldInfo f in skripta.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			object v = f.GetValue(skripta);
			Type t = f.FieldType;
			if (t.IsArray) {
				int i = Array.IndexOf(nizovi, f.Name);
				// An array is filled only when it is null or empty and its name appears in nizovi.
				// The count must follow the name, as in ("Tekstovi", 8), or the lookup throws.
				if ((v != null && ((Array)v).Length > 0) || i < 0) continue;
				int n = (int)nizovi[i + 1];
				Array a = Array.CreateInstance(t.GetElementType(), n);
				for (int k = 0; k < n; k++) a.SetValue(Napravi(t.GetElementType(), f.Name + k, skripta.transform), k);
				f.SetValue(skripta, a);
			}
			else if (v == null) f.SetValue(skripta, Napravi(t, f.Name, skripta.transform));
		}
	}

	static object Napravi(Type t, string ime, Transform roditelj)
	{
		if (t == typeof(GameObject)) return Nivoi.Dete(ime, roditelj);
		if (t == typeof(Transform)) return Nivoi.Dete(ime, roditelj).transform;
		// Camera fields get whatever KameraZaDugmad holds at the time, which may still be null.
		if (t == typeof(Camera)) return KameraZaDugmad;
		// Script fields and types outside the engine stay null.
		if (typeof(MonoBehaviour).IsAssignableFrom(t) || !typeof(UnityEngine.Object).IsAssignableFrom(t)) return null;
		if (typeof(Component).IsAssignableFrom(t)) {
			Component c = Nivoi.Dete(ime, roditelj).AddComponent(t);
			// Each new AudioSource gets a 1-second clip named after its field.
			if (c is AudioSource) ((AudioSource)c).clip = Nivoi.Zvuk(ime, 1f);
			return c;
		}
		// Other engine objects, such as materials, come from their parameterless constructor.
		UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(t);
		o.name = ime;
		return o;
	}
}
