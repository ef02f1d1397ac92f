// Stand-in for the Unity engine's cameras, renderers, materials, texts, particles and physics
// queries. Nothing is drawn: cameras are orthographic views used to map screen points to the
// world, colliders are boxes, and the renderer stand-in writes blank PNGs for screenshots.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Color backgroundColor;

		public static Camera main
		{
			get { return Engine.Objekti.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		float Jedinica { get { return 2 * orthographicSize / Screen.height; } }

		/// <summary>
		/// Camera rotation is ignored and every camera acts orthographic: orthographicSize 5 on a
		/// 1000-pixel-high screen gives 0.01 world units per pixel, measured from the screen's
		/// centre.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (s.x - Screen.width / 2f) * Jedinica, p.y + (s.y - Screen.height / 2f) * Jedinica, p.z + s.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 p = transform.position;
			return new Vector3((w.x - p.x) / Jedinica + Screen.width / 2f, (w.y - p.y) / Jedinica + Screen.height / 2f, w.z - p.z);
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(s.x, s.y, 0));
			return new Ray(o, Vector3.forward);
		}
		// Whether a box around a point lies at least partly in this camera's view.
		public bool Vidi(Vector3 tacka, Vector3 velicina)
		{
			Vector3 s = WorldToScreenPoint(tacka);
			float w = velicina.x / Jedinica / 2, h = velicina.y / Jedinica / 2;
			return s.x + w >= 0 && s.x - w <= Screen.width && s.y + h >= 0 && s.y - h <= Screen.height;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform { get { return collider?.transform; } }
	}

	public class Collider : Component
	{
		public Vector3 size = Vector3.one, center;
		public bool isTrigger, enabled = true;

		internal bool Preklapa(Collider o)
		{
			// Boxes are tested axis-aligned at their size alone; Unity also applies the object's
			// scale and rotation to a BoxCollider.
			Vector3 a = transform.position + center, b = o.transform.position + o.center;
			return Math.Abs(a.x - b.x) * 2 < size.x + o.size.x && Math.Abs(a.y - b.y) * 2 < size.y + o.size.y && Math.Abs(a.z - b.z) * 2 < size.z + o.size.z;
		}
	}

	public class BoxCollider : Collider { }

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		// The nearest active collider box that holds the ray's x,y, in front of it within the distance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float najbliza = float.MaxValue;
			foreach (Collider c in Engine.Objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<Collider>()).Where(c => c.enabled))
			{
				Vector3 p = c.transform.position + c.center;
				// The ray's direction is ignored and it always runs along +z; a ray starting
				// inside a box hits it at distance 0, where Unity skips colliders the ray starts
				// in.
				if (Math.Abs(ray.origin.x - p.x) * 2 > c.size.x || Math.Abs(ray.origin.y - p.y) * 2 > c.size.y) continue;
				float d = p.z - c.size.z / 2 - ray.origin.z;
				if (d < 0) d = p.z + c.size.z / 2 >= ray.origin.z ? 0 : -1;
				if (d < 0 || d > maxDistance || d >= najbliza) continue;
				najbliza = d;
				hit = new RaycastHit { collider = c };
			}
			return hit.collider != null;
		}
	}

	public class Texture : Object { }
	public class Font : Object { }

	public class Material : Object
	{
		System.Collections.Generic.Dictionary<string, object> osobine = new System.Collections.Generic.Dictionary<string, object>();
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture;
		public Material() { }
		public Material(Material m) { name = m.name; mainTexture = m.mainTexture; osobine = new System.Collections.Generic.Dictionary<string, object>(m.osobine); }
		public Color GetColor(string ime) { return osobine.TryGetValue(ime, out object c) ? (Color)c : Color.white; }
		public void SetColor(string ime, Color c) { osobine[ime] = c; }
		public float GetFloat(string ime) { return osobine.TryGetValue(ime, out object f) ? (float)f : 0; }
		public void SetFloat(string ime, float f) { osobine[ime] = f; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public string sortingLayerName = "Default";
		public int sortingOrder;
		public Vector3 velicina = Vector3.one;
		internal bool vidljiv;
		internal override void PosleKloniranja() { material = new Material(material); vidljiv = false; }
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] Tacke = new Vector3[2];
		public void SetPosition(int i, Vector3 p) { if (i >= Tacke.Length) Array.Resize(ref Tacke, i + 1); Tacke[i] = p; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate, startLifetime;
		public int maxParticles = 1000;
		// Stand-in only: a colliding system sends OnParticleCollision to colliders in its stream below it.
		public bool sudara;
		public float sirinaMlaza = 1, duzinaMlaza = 10;
	}

	public static class RenderSettings
	{
		public static Color ambientLight = Color.white;
	}

	// The renderer stand-in's output: a blank (white) PNG of the given size.
	public static class Slika
	{
		public static byte[] PraznaPng(int w, int h)
		{
			MemoryStream sirovo = new MemoryStream();
			using (ZLibStream z = new ZLibStream(sirovo, CompressionLevel.Fastest, true))
			{
				byte[] red = Enumerable.Repeat((byte)255, 1 + w * 3).ToArray();
				red[0] = 0;
				for (int y = 0; y < h; y++) z.Write(red, 0, red.Length);
			}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Deo(png, "IHDR", BigEndian(w).Concat(BigEndian(h)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
			Deo(png, "IDAT", sirovo.ToArray());
			Deo(png, "IEND", new byte[0]);
			return png.ToArray();
		}
		static byte[] BigEndian(int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
		static void Deo(Stream s, string tip, byte[] podaci)
		{
			byte[] t = System.Text.Encoding.ASCII.GetBytes(tip);
			s.Write(BigEndian(podaci.Length));
			s.Write(t);
			s.Write(podaci);
			uint crc = 0xffffffff;
			foreach (byte b in t.Concat(podaci))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
			}
			s.Write(BigEndian((int)~crc));
		}
	}
}
