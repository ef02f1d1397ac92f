// Stand-in for the Unity engine's Animator (parameters by name or hash, readable back) and the
// legacy Animation component: clips that the scene defines with a length, an optional local
// movement (out and back over the clip) and an optional end event sent as a message.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		static Dictionary<int, string> imena = new Dictionary<int, string>();
		public Dictionary<string, object> Vrednosti = new Dictionary<string, object>();

		public static int StringToHash(string ime)
		{
			int h = 17;
			foreach (char c in ime) h = unchecked(h * 31 + c);
			imena[h] = ime;
			return h;
		}
		static string Ime(int id) { return imena.TryGetValue(id, out string s) ? s : id.ToString(); }

		public void SetInteger(string ime, int v) { Vrednosti[ime] = v; }
		public void SetInteger(int id, int v) { SetInteger(Ime(id), v); }
		public void SetFloat(string ime, float v) { Vrednosti[ime] = v; }
		public void SetBool(string ime, bool value) { Vrednosti[ime] = value; }
		public int GetInteger(string ime) { return Vrednosti.TryGetValue(ime, out object v) ? (int)v : 0; }
		public float GetFloat(string ime) { return Vrednosti.TryGetValue(ime, out object v) ? (float)v : 0; }
		public bool GetBool(string ime) { return Vrednosti.TryGetValue(ime, out object v) && (bool)v; }
		internal override void PosleKloniranja() { base.PosleKloniranja(); Vrednosti = new Dictionary<string, object>(Vrednosti); }
	}

	public class AnimationClip
	{
		public float length = 1;
		public Vector3 Pomeraj;
		public string Dogadjaj;
	}

	public class AnimationState
	{
		public float speed = 1, time;
		public AnimationClip clip;
		internal bool igra;
		internal Vector3 pocetak;
	}

	public class Animation : Behaviour
	{
		public Dictionary<string, AnimationState> Stanja = new Dictionary<string, AnimationState>();

		public void DodajKlip(string ime, AnimationClip klip) { Stanja[ime] = new AnimationState { clip = klip }; }
		public AnimationState this[string ime] { get { return Stanja.TryGetValue(ime, out AnimationState s) ? s : null; } }

		public bool Play(string ime)
		{
			AnimationState s = this[ime];
			if (s == null) { Debug.LogError("The animation state " + ime + " could not be played because it couldn't be found!"); return false; }
			foreach (AnimationState o in Stanja.Values.Where(o => o.igra && o != s).ToList()) Zaustavi(o);
			if (!s.igra) s.pocetak = transform.localPosition;
			s.igra = true;
			s.time = 0;
			return true;
		}
		public void Stop(string ime) { if (this[ime] != null) Zaustavi(this[ime]); }

		void Zaustavi(AnimationState s)
		{
			if (s.igra && s.clip.Pomeraj != Vector3.zero) transform.localPosition = s.pocetak;
			s.igra = false;
			s.time = 0;
		}

		internal void Napred()
		{
			if (!enabled) return;
			foreach (var p in Stanja.Where(p => p.Value.igra).ToList())
			{
				AnimationState s = p.Value;
				s.time += Time.deltaTime * s.speed;
				float deo = Mathf.Clamp01(s.time / s.clip.length);
				// Unlike Unity, which samples curves, the stub only moves out along Pomeraj and
				// back: deo 0.25 gives half of Pomeraj, 0.5 all of it.
				if (s.clip.Pomeraj != Vector3.zero) transform.localPosition = s.pocetak + s.clip.Pomeraj * (1 - Mathf.Abs(2 * deo - 1));
				if (deo < 1) continue;
				Zaustavi(s);
				// Unity fires animation events at their set times; here a clip has at most one,
				// sent by SendMessage when it ends.
				if (s.clip.Dogadjaj != null) gameObject.SendMessage(s.clip.Dogadjaj);
			}
		}
		internal override void PosleKloniranja()
		{
			base.PosleKloniranja();
			Stanja = Stanja.ToDictionary(p => p.Key, p => new AnimationState { clip = p.Value.clip, speed = p.Value.speed });
		}
	}
}
