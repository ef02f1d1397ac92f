// Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour, messages and coroutines. A plain stand-in written from the scripts'
// calls, not a rebuilt engine; the frame loop that drives it is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool unisten;

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.unisten, bn = b is null || b.unisten;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object x && this == x; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Kloniraj(original, position, rotation);
		}
		public static void Destroy(Object o, float t = 0) { Engine.Unisti(o, t); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject g = o as GameObject ?? (o as Component)?.gameObject;
			if (g != null) g.transform.root.gameObject.trajan = true;
		}
		internal object Klon() { return MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool aktivan = true;
		internal bool trajan;
		internal List<Component> komponente = new List<Component>();
		public Transform transform;

		public GameObject(string ime)
		{
			name = ime;
			transform = new Transform { gameObject = this };
			komponente.Add(transform);
			Engine.objekti.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return aktivan; } }
		public bool activeInHierarchy
		{
			get { return !unisten && aktivan && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (aktivan == value) return;
			bool pre = activeInHierarchy;
			aktivan = value;
			if (pre != activeInHierarchy) Engine.PromenaAktivnosti(this, !pre);
		}

		public T GetComponent<T>() where T : class { return komponente.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : class { return komponente.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			komponente.Add(c);
			if (c is Behaviour b && activeInHierarchy && !Engine.gradi) Engine.Probudi(b);
			return c;
		}

		public void SendMessage(string metod) { SendMessage(metod, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string metod, object arg) { SendMessage(metod, arg, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string metod, SendMessageOptions opcije) { SendMessage(metod, null, opcije); }
		public void SendMessage(string metod, object arg, SendMessageOptions opcije)
		{
			if (!activeInHierarchy) return;
			bool primljeno = false;
			foreach (MonoBehaviour mb in komponente.OfType<MonoBehaviour>().ToList())
				primljeno |= Engine.Pozovi(mb, metod, arg, true);
			if (!primljeno && opcije == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + metod + " has no receiver! (" + name + ")");
		}

		public static GameObject Find(string ime)
		{
			// Matches the whole name only, while Unity's Find also reads a name with slashes as a
			// path through the hierarchy.
			return Engine.objekti.FirstOrDefault(g => g.name == ime && g.activeInHierarchy);
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag gives an empty array here, unlike Unity, which throws.
			return Engine.objekti.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public void SendMessage(string metod, object arg = null) { gameObject.SendMessage(metod, arg); }
		internal virtual void PosleKloniranja() { }
	}

	public class Transform : Component
	{
		internal Transform roditelj;
		internal List<Transform> deca = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return roditelj; }
			set
			{
				// the world position stays, as with Unity's parent setter
				Vector3 svet = position;
				roditelj?.deca.Remove(this);
				roditelj = value;
				value?.deca.Add(this);
				position = svet;
			}
		}
		public Transform root { get { return roditelj == null ? this : roditelj.root; } }
		public int childCount { get { return deca.Count; } }
		public IEnumerable<Transform> Stablo() { yield return this; foreach (Transform d in deca) foreach (Transform t in d.Stablo()) yield return t; }
		public Transform GetChild(int i) { return deca[i]; }
		public Vector3 position
		{
			// Only parent positions are added: unlike Unity, parent rotation and scale play no
			// part, and rotation is a plain field that is not composed with the parent's.
			get { return roditelj == null ? localPosition : roditelj.position + localPosition; }
			set { localPosition = roditelj == null ? value : value - roditelj.position; }
		}
		/// <summary>
		/// Moves along world axes, while Unity's default Translate moves along the object's own
		/// rotated axes, which differ once the object is rotated.
		/// </summary>
		public void Translate(Vector3 pomeraj) { position = position + pomeraj; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
	}

	public class Behaviour : Component
	{
		internal bool ukljucen = true, probudjen, pokrenut, omogucen;
		public bool enabled
		{
			get { return ukljucen; }
			set
			{
				if (ukljucen == value) return;
				ukljucen = value;
				if (!gameObject.activeInHierarchy || !probudjen) return;
				if (value) Engine.Omoguci(this); else Engine.Onemoguci(this);
			}
		}
		internal override void PosleKloniranja() { probudjen = pokrenut = omogucen = false; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> korutine = new List<Coroutine>();

		public static void print(object poruka) { Debug.Log(poruka); }

		public Coroutine StartCoroutine(string metod) { return StartCoroutine(metod, null); }
		public Coroutine StartCoroutine(string metod, object arg)
		{
			MethodInfo m = Engine.Metod(GetType(), metod);
			if (m == null) { Debug.LogError("Coroutine '" + metod + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			return Pokreni((IEnumerator)m.Invoke(this, args), metod);
		}
		public Coroutine StartCoroutine(IEnumerator rutina) { return Pokreni(rutina, null); }

		Coroutine Pokreni(IEnumerator rutina, string ime)
		{
			if (!gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
			Coroutine k = new Coroutine { rutina = rutina, ime = ime, vlasnik = this };
			korutine.Add(k);
			k.Korak();
			return k;
		}
		public void StopCoroutine(string metod)
		{
			foreach (Coroutine k in korutine.Where(k => k.ime == metod).ToList()) k.gotova = true;
			korutine.RemoveAll(k => k.gotova);
		}
		public void StopAllCoroutines()
		{
			foreach (Coroutine k in korutine) k.gotova = true;
			korutine.Clear();
		}
		internal override void PosleKloniranja() { base.PosleKloniranja(); korutine = new List<Coroutine>(); }
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float sekunde;
		public WaitForSeconds(float sekunde) { this.sekunde = sekunde; }
	}

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator rutina;
		internal string ime;
		internal MonoBehaviour vlasnik;
		internal float cekaDo;
		internal int frejm;
		internal bool gotova;

		// Runs the routine up to its next yield.
		internal void Korak()
		{
			if (gotova) return;
			bool dalje;
			try { dalje = rutina.MoveNext(); }
			catch (Exception e) { gotova = true; Debug.LogError(e.ToString()); return; }
			if (!dalje) { gotova = true; vlasnik.korutine.Remove(this); return; }
			cekaDo = rutina.Current is WaitForSeconds w ? Time.time + w.sekunde : -1;
			frejm = Time.frameCount;
		}
	}
}
