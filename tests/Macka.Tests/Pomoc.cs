using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game afresh (preferences in memory) and drives it with the start's commands.
public abstract class Igra
{
	protected Domacin d;

	protected Igra()
	{
		PonistiStatike();
		Engine.Resetuj();
		PlayerPrefs.Datoteka(null);
		Aktivnost.Instanca = new Aktivnost();
		Debug.Linije.Clear();
		// the same random picks on every run
		Random.Izvor = new System.Random(1);
	}

	// A new process: the scripts' and services' static fields start from their first values.
	static readonly System.Collections.Generic.List<(System.Reflection.FieldInfo, object)> pocetne =
		typeof(glavniEkran).Assembly.GetTypes().Where(t => t.Namespace == null && t != typeof(Scene) && !t.IsGenericTypeDefinition)
			.SelectMany(t => t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

	static void PonistiStatike()
	{
		foreach (var (f, v) in pocetne) f.SetValue(null, v);
		Everyplay.Metapodaci.Clear();
		GooglePlayGames.PlayGamesPlatform.Instance = new GooglePlayGames.PlayGamesPlatform();
		Social.Active = null;
	}

	protected void Start() { d = new Domacin(); }

	// A later launch: the game starts again with the stored preferences.
	protected void Ponovo()
	{
		PonistiStatike();
		Engine.Resetuj();
		Start();
	}

	protected void K(params string[] komande) { foreach (string k in komande) d.Izvrsi(k); }

	// Runs frames until the condition holds, at most the given seconds.
	protected bool Cekaj(System.Func<bool> uslov, float sekunde)
	{
		for (float t = 0; t < sekunde && !uslov(); t += 0.1f) K("wait 0.1");
		return uslov();
	}

	protected static bool Aktivan(string ime) { return GameObject.Find(ime) != null; }
	protected static bool Ispisano(string deo) { return Debug.Linije.Any(l => l.Contains(deo)); }
	protected static int Macka() { return GameObject.Find("MackaCela").GetComponent<Animator>().GetInteger("MackaAnimacija"); }

	// A first launch through the microphone notice into the main scene.
	protected void UGlavnu()
	{
		Start();
		K("tap OKDugme", "wait 2");
	}

	protected void PosleTutorijala()
	{
		UGlavnu();
		K("tap DugmmeSkip", "tap TryThesePosleTutorijala", "wait 0.5");
	}
}
