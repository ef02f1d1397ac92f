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
		Engine.Resetuj();
		PlayerPrefs.Datoteka(null);
		Aktivnost.Instanca = new Aktivnost();
		Debug.Linije.Clear();
		KontrolaMacke.DaliHoceDaSeIgra = true;
		kontrolaEkrana.izIgrica = false;
	}

	protected void Start() { d = new Domacin(); }
	protected void K(params string[] komande) { foreach (string k in komande) d.Izvrsi(k); }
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
