// Stand-in for the Unity engine's cameras, physics, renderers, text, GUI and animators. Nothing
// is drawn: each keeps the values that the scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	/// <summary>One plain orthographic mapping: the screen's height spans 2 * orthographicSize units.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public Color backgroundColor;

		public static Camera main
		{
			get { return Engine.Objekti.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		float Jedinica { get { return 2f * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (position.x - Screen.width / 2f) * Jedinica, p.y + (position.y - Screen.height / 2f) * Jedinica, p.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			return new Vector3((position.x - p.x) / Jedinica + Screen.width / 2f, (position.y - p.y) / Jedinica + Screen.height / 2f, position.z - p.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 w = ScreenToWorldPoint(new Vector3(position.x, position.y, 0f));
			return new Ray(w);
		}
	}

	/// <summary>A box of the given size around the object's position.</summary>
	public class Collider : Component
	{
		/// <summary>
		/// Unity's base Collider class has no size field. Here every collider is an axis-aligned
		/// box of this size around the position, and the object's scale and rotation play no part.
		/// </summary>
		public Vector3 size = Vector3.one;

		internal bool Sadrzi(Vector3 tacka)
		{
			Vector3 p = transform.position;
			return Math.Abs(tacka.x - p.x) <= size.x / 2f && Math.Abs(tacka.y - p.y) <= size.y / 2f;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		/// <summary>
		/// The ray's direction is ignored here, and the ray only carries an origin. Unity casts
		/// along the ray's direction. This stub hits the nearest collider whose x/y box contains
		/// the origin and whose z lies from 0 to maxDistance in front of it.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Collider najblizi = null;
			float d = float.MaxValue;
			foreach (GameObject g in Engine.Objekti.Where(o => o.activeInHierarchy)) {
				Collider c = g.GetComponent<Collider>();
				if (c == null || !c.Sadrzi(ray.origin)) continue;
				float dz = g.transform.position.z - ray.origin.z;
				if (dz >= 0f && dz <= maxDistance && dz < d) { d = dz; najblizi = c; }
			}
			if (najblizi == null) return false;
			hitInfo.collider = najblizi;
			return true;
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture2D mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class Sprite : Object { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Font : Object { }

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public enum TextureFormat { RGB24 }

	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }

		/// <summary>Reads the PNG's size from its header.</summary>
		public bool LoadImage(byte[] data)
		{
			// Unity decodes the image into the texture and also accepts JPG. This stub only reads
			// the width and height from a PNG's header. It returns false for anything that does
			// not look like a PNG.
			if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
			width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			return true;
		}

		/// <summary>A blank grey PNG of the given size.</summary>
		internal static byte[] PraznaSlika(int w, int h)
		{
			MemoryStream izlaz = new MemoryStream();
			izlaz.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] zaglavlje = new byte[13];
			Upisi(zaglavlje, 0, w);
			Upisi(zaglavlje, 4, h);
			zaglavlje[8] = 8;
			Deo(izlaz, "IHDR", zaglavlje);
			MemoryStream podaci = new MemoryStream();
			using (ZLibStream z = new ZLibStream(podaci, CompressionLevel.Fastest, true)) {
				byte[] red = new byte[w + 1];
				for (int i = 1; i <= w; i++) red[i] = 128;
				for (int y = 0; y < h; y++) z.Write(red, 0, red.Length);
			}
			Deo(izlaz, "IDAT", podaci.ToArray());
			Deo(izlaz, "IEND", new byte[0]);
			return izlaz.ToArray();
		}

		static void Upisi(byte[] b, int i, int v)
		{
			b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v;
		}

		static void Deo(Stream s, string tip, byte[] podaci)
		{
			byte[] b = new byte[podaci.Length + 12];
			Upisi(b, 0, podaci.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)tip[i];
			podaci.CopyTo(b, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < b.Length - 4; i++) {
				crc ^= b[i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			Upisi(b, b.Length - 4, (int)~crc);
			s.Write(b, 0, b.Length);
		}
	}

	public class GUIStyle { }

	public class GUISkin : Object
	{
		public GUIStyle textArea = new GUIStyle();
	}

	/// <summary>The open text field: shows the text, or what the host typed, cut to maxLength.</summary>
	public static class GUI
	{
		public static string Otkucano, Tekst;

		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style)
		{
			if (Otkucano != null) { text = Otkucano; Otkucano = null; }
			if (text.Length > maxLength) text = text.Substring(0, maxLength);
			Tekst = text;
			return text;
		}
	}

	/// <summary>Keeps the parameters that the scripts set, by name or by hash.</summary>
	public class Animator : Behaviour
	{
		public Dictionary<string, object> Parametri = new Dictionary<string, object>();
		static Dictionary<int, string> imena = new Dictionary<int, string>();

		public static int StringToHash(string name)
		{
			int h = 0;
			foreach (char c in name) h = h * 31 + c;
			imena[h] = name;
			return h;
		}

		public void SetInteger(string name, int value) { Parametri[name] = value; }
		public void SetInteger(int id, int value) { if (imena.ContainsKey(id)) Parametri[imena[id]] = value; }
		public void SetFloat(string name, float value) { Parametri[name] = value; }
		public void SetBool(string name, bool value) { Parametri[name] = value; }
	}

	public class Animation : Behaviour { }
}
