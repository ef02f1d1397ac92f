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
	}

	protected void Start() { d = new Domacin(); }

	// A new process: the scripts' and services' static fields start from their initial values.
	static void PonistiStatike()
	{
		foreach (System.Type t in typeof(glavniEkran).Assembly.GetTypes().Where(t => (t.Namespace == null || t.Namespace == "GooglePlayGames") && t != typeof(Scene) && !t.IsGenericTypeDefinition))
		{
			foreach (var f in t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				f.SetValue(null, f.FieldType.IsValueType ? System.Activator.CreateInstance(f.FieldType) : null);
			t.TypeInitializer?.Invoke(null, null);
		}
	}

	// A later launch: the game starts again with the stored preferences.
	protected void Ponovo()
	{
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
}
