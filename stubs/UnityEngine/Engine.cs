// Stand-in for the Unity player's frame loop: scene loading through builders that the start
// registers, Awake/OnEnable/Start/Update/OnDisable, coroutines, messages, Instantiate/Destroy,
// and the trigger, particle-collision and became-invisible messages. Not a rebuilt engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Korak = 1f / 30f;
		public static Dictionary<int, Action> Scene = new Dictionary<int, Action>();
		internal static List<GameObject> objekti = new List<GameObject>();
		internal static bool gradi;
		internal static int? sledecaScena;
		static List<KeyValuePair<Object, float>> zaBrisanje = new List<KeyValuePair<Object, float>>();
		static List<Action> zaSledeciFrejm = new List<Action>();
		static HashSet<(Collider, Collider)> preklapanja = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> metode = new Dictionary<(Type, string), MethodInfo>();

		public static IEnumerable<GameObject> Objekti { get { return objekti.Where(g => !g.unisten); } }

		// Starts over with no objects and fresh time, input and preferences in memory (tests).
		public static void Resetuj()
		{
			foreach (GameObject g in objekti) { g.unisten = true; foreach (Component c in g.komponente) c.unisten = true; }
			objekti.Clear(); zaBrisanje.Clear(); zaSledeciFrejm.Clear(); preklapanja.Clear();
			sledecaScena = null; gradi = false;
			Time.Resetuj(); Input.Ocisti(); Input.mousePosition = Vector3.zero; Input.drzi = false;
			Application.loadedLevel = 0; Application.zavrsen = false;
		}

		// A prefab: kept out of the scene, only its clones live in it.
		public static GameObject Prefab(GameObject g)
		{
			foreach (Transform t in g.transform.Stablo()) objekti.Remove(t.gameObject);
			return g;
		}

		// Runs an action at the start of the next frame (the Android side's answers).
		public static void SledeciFrejm(Action a) { zaSledeciFrejm.Add(a); }

		public static void UcitajScenu(int n)
		{
			foreach (GameObject g in objekti.Where(g => g.transform.roditelj == null && !g.trajan).ToList()) Obrisi(g);
			objekti.RemoveAll(g => g.unisten);
			preklapanja.Clear();
			Application.loadedLevel = n;
			int pre = objekti.Count;
			gradi = true;
			try { Scene[n](); }
			finally { gradi = false; }
			foreach (GameObject g in objekti.Skip(pre).ToList())
				if (g.activeInHierarchy)
					foreach (Behaviour b in g.komponente.OfType<Behaviour>().ToList()) Probudi(b);
		}

		public static void Frejm()
		{
			Time.Napred();
			foreach (Action a in zaSledeciFrejm.ToList()) { zaSledeciFrejm.Remove(a); a(); }
			List<MonoBehaviour> sve = Aktivni();
			foreach (MonoBehaviour mb in sve)
				if (!mb.pokrenut && mb.enabled && mb.gameObject.activeInHierarchy) { mb.pokrenut = true; Pozovi(mb, "Start", null, false); }
			foreach (MonoBehaviour mb in sve)
				if (mb.pokrenut && mb.enabled && mb.gameObject.activeInHierarchy) Pozovi(mb, "Update", null, false);
			foreach (MonoBehaviour mb in Aktivni())
				foreach (Coroutine k in mb.korutine.ToList())
					if (!k.gotova && Time.frameCount > k.frejm && (k.cekaDo < 0 || Time.time >= k.cekaDo)) k.Korak();
			foreach (Animation a in Objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<Animation>()).ToList()) a.Napred();
			// Trigger and particle messages come once per frame after Update and coroutines; Unity
			// sends them from its physics steps before Update.
			Fizika();
			foreach (var p in zaBrisanje.Where(p => p.Value <= Time.time).ToList()) { zaBrisanje.Remove(p); Obrisi(p.Key); }
			objekti.RemoveAll(g => g.unisten);
			Input.Ocisti();
			if (sledecaScena.HasValue) { int n = sledecaScena.Value; sledecaScena = null; UcitajScenu(n); }
		}

		static List<MonoBehaviour> Aktivni()
		{
			return objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<MonoBehaviour>()).ToList();
		}

		internal static MethodInfo Metod(Type t, string ime)
		{
			if (metode.TryGetValue((t, ime), out MethodInfo m)) return m;
			for (Type x = t; x != null && m == null; x = x.BaseType)
				m = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(y => y.Name == ime && y.GetParameters().Length <= 1).OrderBy(y => y.GetParameters().Length).FirstOrDefault();
			return metode[(t, ime)] = m;
		}

		// Calls a script's method by name, as Unity's messages do; coroutine methods start as coroutines.
		internal static bool Pozovi(MonoBehaviour mb, string ime, object arg, bool poruka)
		{
			MethodInfo m = Metod(mb.GetType(), ime);
			if (m == null) return false;
			ParameterInfo[] p = m.GetParameters();
			object[] args = p.Length == 0 ? null : new[] { arg ?? (p[0].ParameterType.IsValueType ? Activator.CreateInstance(p[0].ParameterType) : null) };
			// Unity does not convert a message argument; here one of another type is converted,
			// e.g. the string "3" reaches an int parameter as 3.
			if (args != null && args[0] != null && !p[0].ParameterType.IsInstanceOfType(args[0]))
				args[0] = Convert.ChangeType(args[0], p[0].ParameterType);
			try
			{
				object rez = m.Invoke(mb, args);
				if (rez is IEnumerator e) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + mb.GetType().Name + "." + ime + "\n" + e.InnerException.StackTrace); }
			return true;
		}

		internal static void Probudi(Behaviour b)
		{
			if (!b.probudjen) { b.probudjen = true; if (b is MonoBehaviour mb) Pozovi(mb, "Awake", null, false); }
			if (b.enabled && b.gameObject.activeInHierarchy) Omoguci(b);
		}
		internal static void Omoguci(Behaviour b)
		{
			if (b.omogucen) return;
			b.omogucen = true;
			if (b is MonoBehaviour mb) Pozovi(mb, "OnEnable", null, false);
		}
		internal static void Onemoguci(Behaviour b)
		{
			if (!b.omogucen) return;
			b.omogucen = false;
			if (b is MonoBehaviour mb) Pozovi(mb, "OnDisable", null, false);
		}

		internal static void PromenaAktivnosti(GameObject g, bool aktivan)
		{
			if (gradi) return;
			foreach (Behaviour b in g.komponente.OfType<Behaviour>().ToList())
			{
				if (aktivan) Probudi(b);
				else
				{
					Onemoguci(b);
					if (b is MonoBehaviour mb) mb.StopAllCoroutines();
				}
			}
			foreach (Transform t in g.transform.deca.ToList())
				if (t.gameObject.aktivan) PromenaAktivnosti(t.gameObject, aktivan);
		}

		internal static Object Kloniraj(Object original, Vector3? pozicija = null, Quaternion? rotacija = null)
		{
			GameObject g = original as GameObject ?? (original as Component)?.gameObject;
			var mapa = new Dictionary<Object, Object>();
			bool b = gradi;
			gradi = true;
			GameObject klon = KlonirajStablo(g, null, mapa);
			gradi = b;
			klon.name = g.name + "(Clone)";
			foreach (Component c in mapa.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && mapa.TryGetValue(o, out Object novi)) f.SetValue(c, novi);
			if (pozicija.HasValue) klon.transform.position = pozicija.Value;
			if (rotacija.HasValue) klon.transform.rotation = rotacija.Value;
			if (klon.activeInHierarchy && !gradi)
				foreach (Behaviour x in mapa.Values.OfType<Behaviour>().ToList()) Probudi(x);
			return mapa[original];
		}

		static GameObject KlonirajStablo(GameObject g, Transform roditelj, Dictionary<Object, Object> mapa)
		{
			GameObject n = new GameObject(g.name) { tag = g.tag, aktivan = g.aktivan };
			mapa[g] = n;
			mapa[g.transform] = n.transform;
			n.transform.parent = roditelj;
			n.transform.localPosition = g.transform.localPosition;
			n.transform.rotation = g.transform.rotation;
			n.transform.localScale = g.transform.localScale;
			foreach (Component c in g.komponente.Where(c => !(c is Transform)))
			{
				Component k = (Component)c.Klon();
				k.gameObject = n;
				k.PosleKloniranja();
				n.komponente.Add(k);
				mapa[c] = k;
			}
			foreach (Transform t in g.transform.deca) KlonirajStablo(t.gameObject, n.transform, mapa);
			return n;
		}

		internal static void Unisti(Object o, float t)
		{
			if (o != null) zaBrisanje.Add(new KeyValuePair<Object, float>(o, Time.time + t));
		}

		/// <summary>
		/// Unity also sends OnDestroy to a destroyed script; this stub only disables it and stops
		/// its coroutines.
		/// </summary>
		static void Obrisi(Object o)
		{
			if (o == null) return;
			if (o is Component c)
			{
				if (c is Behaviour b) { Onemoguci(b); (b as MonoBehaviour)?.StopAllCoroutines(); }
				c.unisten = true;
				c.gameObject.komponente.Remove(c);
				return;
			}
			GameObject g = (GameObject)o;
			foreach (Transform t in g.transform.deca.ToList()) Obrisi(t.gameObject);
			foreach (Component k in g.komponente.ToList())
			{
				if (k is Behaviour b && g.activeInHierarchy) { Onemoguci(b); (b as MonoBehaviour)?.StopAllCoroutines(); }
				k.unisten = true;
			}
			g.transform.parent = null;
			g.unisten = true;
		}

		static void Fizika()
		{
			List<Collider> kol = Objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<Collider>()).Where(c => c.enabled).ToList();
			var sada = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < kol.Count; i++)
				for (int j = i + 1; j < kol.Count; j++)
					if ((kol[i].isTrigger || kol[j].isTrigger) && kol[i].Preklapa(kol[j]))
					{
						sada.Add((kol[i], kol[j]));
						if (preklapanja.Contains((kol[i], kol[j]))) continue;
						// OnTriggerStay and OnTriggerExit, which Unity also sends, are never
						// raised here.
						kol[i].gameObject.SendMessage("OnTriggerEnter", kol[j], SendMessageOptions.DontRequireReceiver);
						kol[j].gameObject.SendMessage("OnTriggerEnter", kol[i], SendMessageOptions.DontRequireReceiver);
					}
			preklapanja = sada;
			foreach (ParticleSystem ps in Objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<ParticleSystem>()).Where(p => p.sudara && p.emissionRate > 0).ToList())
			{
				Vector3 izvor = ps.transform.position;
				foreach (Collider c in kol)
				{
					Vector3 p = c.transform.position + c.center;
					// Unity tests simulated particles; here a collider is hit when its centre lies
					// below the emitter within duzinaMlaza and within half of its width plus
					// sirinaMlaza sideways, e.g. emitter at y 5, duzinaMlaza 10: centres between y
					// -5 and 5.
					if (c.gameObject != ps.gameObject && c.gameObject.activeInHierarchy && Math.Abs(p.x - izvor.x) <= (c.size.x + ps.sirinaMlaza) / 2
						&& p.y < izvor.y && p.y > izvor.y - ps.duzinaMlaza)
						c.gameObject.SendMessage("OnParticleCollision", ps.gameObject, SendMessageOptions.DontRequireReceiver);
				}
			}
			Camera kam = Camera.main;
			if (kam == null) return;
			foreach (Renderer r in Objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<Renderer>()).ToList())
			{
				// Only the main camera counts, where Unity counts any camera.
				bool vidljiv = kam.Vidi(r.transform.position, r.velicina);
				if (r.vidljiv && !vidljiv) r.gameObject.SendMessage("OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
				r.vidljiv = vidljiv;
			}
		}
	}
}
