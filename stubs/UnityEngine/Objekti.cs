// Stand-in for the Unity engine (not on these machines): objects, components, messages,
// coroutines and the frame loop that the host steps. Only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ime;
		internal bool unisten;
		public virtual string name { get { return ime; } set { ime = value; } }

		/// <summary>
		/// Only a GameObject is handled here. The object and everything under it is removed at
		/// once, with OnDisable but no OnDestroy. Unity also destroys components, delays the
		/// destruction until after the current Update loop and calls OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			go.SetActive(false);
			foreach (Transform t in go.transform.SviIspod()) {
				t.gameObject.unisten = true;
				Engine.Objekti.Remove(t.gameObject);
			}
			if (go.transform.parent != null) go.transform.parent.deca.Remove(go.transform);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			go.transform.root.gameObject.ostaje = true;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject.SendMessage(methodName, value, options); }
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool probudjen, zapoceo;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.PokreniKorutinu(this, null, routine); }

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			MethodInfo m = Engine.Metod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 0 ? null : new[] { Engine.Pretvori(value, m.GetParameters()[0].ParameterType) };
			return Engine.PokreniKorutinu(this, methodName, (IEnumerator)m.Invoke(this, args));
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine k in Engine.Korutine.Where(k => k.vlasnik == this && k.ime == methodName)) k.zaustavljena = true;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine k in Engine.Korutine.Where(k => k.vlasnik == this)) k.zaustavljena = true;
		}

		public void Invoke(string methodName, float time) { Engine.Pozivi.Add(Tuple.Create(this, methodName, Time.time + time)); }
	}

	public class Coroutine
	{
		internal MonoBehaviour vlasnik;
		internal string ime;
		internal IEnumerator telo;
		internal bool zaustavljena;
		internal float doVremena;
		internal int doFrejma;
	}

	public class WaitForFixedUpdate { }
	public class WaitForSeconds
	{
		internal float sekunde;
		public WaitForSeconds(float seconds) { sekunde = seconds; }
	}

	public class GameObject : Object
	{
		internal List<Component> komponente = new List<Component>();
		internal bool ostaje;
		bool aktivan = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			komponente.Add(transform);
			Engine.Objekti.Add(this);
		}

		public bool activeSelf { get { return aktivan; } }
		public bool activeInHierarchy { get { return aktivan && !unisten && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (aktivan == value) return;
			List<GameObject> pre = transform.SviIspod().Select(t => t.gameObject).Where(g => g.activeInHierarchy).ToList();
			aktivan = value;
			if (Engine.Gradi) return;
			foreach (GameObject g in transform.SviIspod().Select(t => t.gameObject).ToList()) {
				if (value && g.activeInHierarchy && !pre.Contains(g)) g.Ukljucen();
				else if (!value && pre.Contains(g)) g.Iskljucen();
			}
		}

		internal void Ukljucen()
		{
			foreach (MonoBehaviour mb in komponente.OfType<MonoBehaviour>().ToList()) {
				if (!activeInHierarchy) return;
				Engine.Probudi(mb);
				Engine.Pozovi(mb, "OnEnable");
			}
		}

		internal void Iskljucen()
		{
			foreach (MonoBehaviour mb in komponente.OfType<MonoBehaviour>().ToList()) {
				mb.StopAllCoroutines();
				Engine.Pozovi(mb, "OnDisable");
			}
		}

		public T GetComponent<T>() where T : Component { return komponente.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return komponente.FirstOrDefault(type.IsInstanceOfType); }

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			komponente.Add(c);
			if (c is TextMesh && GetComponent<Renderer>() == null) AddComponent(typeof(MeshRenderer));
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && !Engine.Gradi && activeInHierarchy) {
				Engine.Probudi(mb);
				Engine.Pozovi(mb, "OnEnable");
			}
			return c;
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool primio = false;
			foreach (MonoBehaviour mb in komponente.OfType<MonoBehaviour>().ToList()) {
				MethodInfo m = Engine.Metod(mb.GetType(), methodName, value == null ? 0 : 1) ?? Engine.Metod(mb.GetType(), methodName, 0);
				if (m == null) continue;
				primio = true;
				object[] args = m.GetParameters().Length == 0 ? null : new[] { Engine.Pretvori(value, m.GetParameters()[0].ParameterType) };
				Engine.Izvrsi(mb, m, args);
			}
			if (!primio && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		public static GameObject Find(string name)
		{
			// Unity's Find also accepts a path with "/" separators; this stub matches only the
			// exact name.
			return Engine.Objekti.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objekti.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal List<Transform> deca = new List<Transform>();
		Transform roditelj;
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return roditelj; }
			// Changing the parent keeps localPosition here, so the world position moves with the
			// new parent. Unity's parent setter keeps the world position instead.
			set {
				if (roditelj != null) roditelj.deca.Remove(this);
				roditelj = value;
				if (value != null) value.deca.Add(this);
			}
		}

		public Transform root { get { return roditelj == null ? this : roditelj.root; } }
		public int childCount { get { return deca.Count; } }
		public Transform GetChild(int index) { return deca[index]; }
		public IEnumerator GetEnumerator() { return deca.GetEnumerator(); }

		public Vector3 position
		{
			// Only the parents' offsets add up in this stub. Unity also applies each parent's
			// rotation and scale.
			get { return roditelj == null ? localPosition : roditelj.position + localPosition; }
			set { localPosition = roditelj == null ? value : value - roditelj.position; }
		}

		public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }

		internal IEnumerable<Transform> SviIspod()
		{
			yield return this;
			foreach (Transform d in deca.ToList())
				foreach (Transform t in d.SviIspod()) yield return t;
		}
	}

	/// <summary>
	/// The engine's side of the game loop: the host registers the levels, loads the first one and
	/// steps frames at a fixed step; everything runs on simulated time.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> Objekti = new List<GameObject>();
		internal static List<Coroutine> Korutine = new List<Coroutine>();
		internal static List<Tuple<MonoBehaviour, string, float>> Pozivi = new List<Tuple<MonoBehaviour, string, float>>();
		public static Dictionary<int, Action> Nivoi = new Dictionary<int, Action>();
		public static Dictionary<int, string> ImenaNivoa = new Dictionary<int, string>();
		public static float Korak = 1f / 30f;
		public static int Frejm;
		public static bool Gradi;
		public static Action<string> Ispis = Console.WriteLine;
		internal static int? sledeciNivo;
		internal static List<Action> naKrajuFrejma = new List<Action>();
		static Dictionary<string, MethodInfo> metodi = new Dictionary<string, MethodInfo>();

		public static void UcitajNivo(int nivo)
		{
			foreach (GameObject g in Objekti.Where(g => g.transform.parent == null && !g.ostaje).ToList()) Object.Destroy(g);
			Korutine.RemoveAll(k => k.vlasnik.gameObject.unisten);
			Pozivi.RemoveAll(p => p.Item1.gameObject.unisten);
			Application.loadedLevel = nivo;
			Application.loadedLevelName = ImenaNivoa.ContainsKey(nivo) ? ImenaNivoa[nivo] : "Level" + nivo;
			Ispis("level " + nivo + " " + Application.loadedLevelName);
			int od = Objekti.Count;
			Gradi = true;
			try { Nivoi[nivo](); }
			finally { Gradi = false; }
			foreach (GameObject g in Objekti.Skip(od).ToList())
				if (g.activeInHierarchy) g.Ukljucen();
		}

		/// <summary>One frame: input, Start, Update, coroutines, Invoke, OnGUI, then a pending level load.</summary>
		public static void Frame()
		{
			// This stub never calls FixedUpdate or LateUpdate. realtimeSinceStartup advances by
			// the fixed step, not by wall-clock time.
			Frejm++;
			Time.deltaTime = Korak * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += Korak;
			Input.NoviFrejm();
			foreach (MonoBehaviour mb in Aktivni().Where(m => !m.zapoceo).ToList()) {
				if (!mb.gameObject.activeInHierarchy || mb.zapoceo) continue;
				mb.zapoceo = true;
				Pozovi(mb, "Start");
			}
			foreach (MonoBehaviour mb in Aktivni().Where(m => m.zapoceo).ToList())
				if (mb.gameObject.activeInHierarchy) Pozovi(mb, "Update");
			foreach (Coroutine k in Korutine.ToList())
				if (!k.zaustavljena && k.doFrejma <= Frejm && Time.time + 1e-4f >= k.doVremena) Nastavi(k);
			Korutine.RemoveAll(k => k.zaustavljena);
			foreach (var p in Pozivi.Where(p => Time.time + 1e-4f >= p.Item3).ToList()) {
				Pozivi.Remove(p);
				Pozovi(p.Item1, p.Item2);
			}
			foreach (MonoBehaviour mb in Aktivni().Where(m => m.zapoceo).ToList())
				if (mb.gameObject.activeInHierarchy) Pozovi(mb, "OnGUI");
			foreach (Action a in naKrajuFrejma.ToList()) a();
			naKrajuFrejma.Clear();
			if (sledeciNivo != null) {
				int n = sledeciNivo.Value;
				sledeciNivo = null;
				UcitajNivo(n);
			}
		}

		/// <summary>The phone pauses or resumes the app.</summary>
		public static void Pauza(bool pauza)
		{
			foreach (MonoBehaviour mb in Aktivni().ToList()) Pozovi(mb, "OnApplicationPause", pauza);
		}

		static IEnumerable<MonoBehaviour> Aktivni()
		{
			return Objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<MonoBehaviour>());
		}

		internal static void Probudi(MonoBehaviour mb)
		{
			if (mb.probudjen) return;
			mb.probudjen = true;
			Pozovi(mb, "Awake");
		}

		internal static Coroutine PokreniKorutinu(MonoBehaviour mb, string ime, IEnumerator telo)
		{
			if (!mb.gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine k = new Coroutine { vlasnik = mb, ime = ime, telo = telo };
			Korutine.Add(k);
			Nastavi(k);
			return k;
		}

		static void Nastavi(Coroutine k)
		{
			bool dalje;
			try { dalje = k.telo.MoveNext(); }
			catch (Exception e) { Izuzetak(e); dalje = false; }
			if (!dalje) { k.zaustavljena = true; return; }
			// Any yield other than WaitForSeconds, including WaitForFixedUpdate and a nested
			// coroutine or IEnumerator, resumes on the next frame here. Unity instead waits for
			// the next fixed step, or for the nested coroutine to finish.
			WaitForSeconds w = k.telo.Current as WaitForSeconds;
			k.doVremena = w != null ? Time.time + w.sekunde : 0f;
			k.doFrejma = Frejm + 1;
		}

		internal static MethodInfo Metod(Type t, string ime, int brojParametara)
		{
			string kljuc = t.FullName + "." + ime + "/" + brojParametara;
			MethodInfo m;
			if (!metodi.TryGetValue(kljuc, out m)) {
				for (Type tt = t; tt != null && m == null; tt = tt.BaseType)
					m = tt.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == ime && x.GetParameters().Length == brojParametara);
				metodi[kljuc] = m;
			}
			return m;
		}

		internal static void Pozovi(MonoBehaviour mb, string ime, params object[] args)
		{
			MethodInfo m = Metod(mb.GetType(), ime, args.Length) ?? (args.Length > 0 ? Metod(mb.GetType(), ime, 0) : null);
			if (m != null) Izvrsi(mb, m, m.GetParameters().Length == 0 ? null : args);
		}

		internal static void Izvrsi(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try {
				object r = m.Invoke(mb, args);
				if (r is IEnumerator) mb.StartCoroutine((IEnumerator)r);
			}
			catch (TargetInvocationException e) { Izuzetak(e.InnerException); }
		}

		static void Izuzetak(Exception e)
		{
			Ispis(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		/// <summary>Turns a message's argument into the parameter's type (the host sends text).</summary>
		public static object Pretvori(object value, Type tip)
		{
			if (value == null || tip.IsInstanceOfType(value)) return value;
			string s = value.ToString();
			if (tip == typeof(Collider)) {
				GameObject g = Objekti.FirstOrDefault(o => o.name == s);
				return g == null ? null : g.GetComponent<Collider>();
			}
			if (tip == typeof(Vector3)) {
				float[] v = s.Split(',').Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
				return new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0f);
			}
			return Convert.ChangeType(s, tip, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
