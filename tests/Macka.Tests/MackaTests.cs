/*
 * Exercises the cat's reactions to sound, food and care through the Igra helpers. Govor writes a
 * WAV tone that the mic command feeds in, Redom replaces the random source so the kitchen's food
 * picks are fixed, and Hrana reads which food a slot shows. Tests check the animator integer,
 * stored gauges and active effects, and relaunch with Ponovo after editing a gauge to see what a
 * low kitchen gauge changes.
 */
using System.IO;
using System.Linq;
using NAudio.Wave;
using UnityEngine;
using Xunit;

public class MackaTests : Igra
{
	// A second of a tone after a short silence: at 220 Hz as a spoken phrase would sound.
	static string Govor(int hz = 220)
	{
		string putanja = Path.Combine(Path.GetTempPath(), "macka-govor" + hz + ".wav");
		// 16 kHz mono: 32000 samples make two seconds, with the tone at half amplitude from sample
		// 3200 to 19200, that is from 0.2 s to 1.2 s, then silence.
		using (WaveFileWriter w = new WaveFileWriter(putanja, new WaveFormat(16000, 16, 1)))
			for (int i = 0; i < 32000; i++)
				w.WriteSample(i > 3200 && i < 19200 ? 0.5f * (float)System.Math.Sin(2 * System.Math.PI * hz * i / 16000) : 0);
		return putanja;
	}

	// Random.Range's source giving these values in turn.
	class Redom : System.Random
	{
		readonly int[] vrednosti;
		int i;
		public Redom(params int[] vrednosti) { this.vrednosti = vrednosti; }
		/// <summary>
		/// Ignores the requested range and returns the given values in a loop, e.g. Redom(16, 16,
		/// 5) yields 16, 16, 5, 16 and so on.
		/// </summary>
		public override int Next(int min, int max) { return vrednosti[i++ % vrednosti.Length]; }
	}

	static string Hrana(string slot) { return GameObject.Find("Slot" + slot).transform.Stablo().Skip(1).First(t => t.gameObject.activeSelf && t.name.StartsWith("Hrana")).name; }

	[Fact]
	public void MackaPonavljaCutoViseIPokazujePotrebuUTisini()
	{
		PosleTutorijala();
		K("mic " + Govor());
		Assert.True(Cekaj(() => Macka() == 35, 10));
		K("wait 0.4");
		Assert.True(GameObject.Find("MackaCela").GetComponent<Animator>().GetFloat("PricanjeFloat") > 0);
		AudioSource ponovo = GameObject.Find("Slusanje").GetComponent<AudioSource>();
		Assert.True(ponovo.isPlaying && ponovo.pitch > 1);
		Assert.InRange(ponovo.clip.length, 1.3f, 2.5f);
		// only the lowest bands move the mouth: a steady high tone leaves it nearly shut
		K("mic " + Govor(3000));
		Assert.True(Cekaj(() => !ponovo.isPlaying, 5));
		Assert.True(Cekaj(() => Macka() == 35, 10));
		K("wait 0.4");
		Assert.InRange(GameObject.Find("MackaCela").GetComponent<Animator>().GetFloat("PricanjeFloat"), 0, 0.01f);
		PlayerPrefs.SetInt("EnergijaKuhinja", 5);
		Ponovo();
		K("mic", "wait 2", "wait 8");
		Assert.True(Ispisano("smara se bre"));
		Assert.True(Cekaj(() => Macka() == 14, 10));
	}

	[Fact]
	public void HranjenjePodizeMeriloVracaDalekuHranuAPaprikaCrveni()
	{
		PosleTutorijala();
		// two slots on the last food: the bumped one wraps to the first
		string[] hrane = null;
		foreach (int[] izbor in new[] { new[] { 16, 16, 5 }, new[] { 5, 16, 16 } })
		{
			UnityEngine.Random.Izvor = new Redom(izbor);
			K("tap DugmeSobaIgra", "tap DugmeKuhinja", "wait 1");
			hrane = new[] { Hrana("PrviSlot"), Hrana("DrugiSlot"), Hrana("TreciSlot") };
			// The part after Slot in each name identifies the food, so three distinct suffixes
			// mean no two slots show the same one.
			Assert.Equal(3, hrane.Select(h => h.Substring(h.IndexOf("Slot") + 4)).Distinct().Count());
		}
		UnityEngine.Random.Izvor = new System.Random(1);
		Vector3 pocetak = GameObject.Find(hrane[0]).transform.position;
		// Dropped on the leg, the food returns to where it started; only the mouth point accepts
		// it.
		K("drag " + hrane[0] + " NogaKol", "wait 2");
		Assert.Equal(pocetak, GameObject.Find(hrane[0]).transform.position);
		K("drag " + hrane[0] + " UstaTacka");
		Assert.False(Aktivan(hrane[0]));
		Assert.Equal(40, Macka());
		// From 55, the value the skipped tutorial stores, the next multiple of 15 is 60, so the
		// meal should end at 61.
		K("wait 6");
		// a portion ends one point past the next multiple of 15
		Assert.Equal(61, PlayerPrefs.GetInt("EnergijaKuhinja"));
		Assert.Contains(GameObject.Find("SlotPrviSlot").transform.Stablo(), t => t.gameObject.activeSelf && t.name.StartsWith("HranaPrviSlot"));
		GameObject.Find(Hrana("DrugiSlot")).SetActive(false);
		// Enables the slot's child at index 16 by hand so the food dragged next by name is shown;
		// the checks expect the cat's green channel below 0.95 and the pepper effect.
		GameObject.Find("SlotDrugiSlot").transform.GetChild(16).gameObject.SetActive(true);
		K("drag HranaDrugiSlot777 UstaTacka", "wait 1.5");
		Assert.True(GameObject.Find("MackaCela").GetComponent<Renderer>().material.color.g < 0.95f);
		Assert.True(Aktivan("EfekatPapricica"));
		// leaving mid-meal: the falling gauge still shows whole points
		K("tap DugmeSobaIgra", "wait 11");
		Assert.DoesNotContain(".", GameObject.Find("EnergijaKuhinja").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void SitaMackaOdbijaHranu()
	{
		PosleTutorijala();
		K("tap DugmeKuhinja", "wait 1", "pause");
		// full on resuming in the kitchen: no portion left
		PlayerPrefs.SetInt("EnergijaKuhinja", 100);
		K("resume");
		// Resuming with the gauge at 100 leaves the static portion at zero, so the food dropped
		// next is refused: animation 12, the food comes back and the gauge stays at 100.
		Assert.Equal(0, KontrolaMacke.kolikoDaJede);
		string hrana = Hrana("PrviSlot");
		K("drag " + hrana + " UstaTacka");
		Assert.Equal(12, Macka());
		K("wait 2");
		Assert.True(Aktivan(hrana));
		Assert.Equal(100, PlayerPrefs.GetInt("EnergijaKuhinja"));
	}
}

public class NegaTests : Igra
{
	[Fact]
	public void KupanjePenomITusemDizeMerilo()
	{
		UGlavnu();
		K("tap DugmmeSkip");
		PlayerPrefs.SetInt("EnergijaKupatilo", 40);
		Ponovo();
		// With the bath gauge at 40 after relaunch the flies are shown; once the bath raises it to
		// 70 they are gone.
		K("wait 2");
		Assert.True(Aktivan("Muve"));
		K("tap DugmeKupatilo", "wait 1", "drag Sundjer StomakKol");
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("penatag"));
		// foam on the cat: not bathed until it is rinsed
		Assert.False(KontrolaMacke.DaLiJeOkupana);
		K("drag Tus NogaKol");
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("penatag"));
		// Rinsing only the leg leaves foam on and the cat still asking for a bath; rinsing the
		// head clears all foam.
		Assert.True(KontrolaMacke.TraziDaSeKupa);
		K("drag Tus GlavaKol");
		Assert.Empty(GameObject.FindGameObjectsWithTag("penatag"));
		Assert.Equal(17, Macka());
		Assert.False(KontrolaMacke.TraziDaSeKupa);
		K("wait 4");
		// the bath covers half the gap to 100 measured on entering
		Assert.Equal(70, PlayerPrefs.GetInt("EnergijaKupatilo"));
		Assert.False(Aktivan("Muve"));
		// a second bath measures half the gap from where the first ended
		K("drag Sundjer StomakKol", "drag Tus GlavaKol", "wait 4");
		// From 70 the gap to 100 is 30 and half of it 15, giving 85, just as the first bath went
		// 40 + 30 = 70.
		Assert.Equal(85, PlayerPrefs.GetInt("EnergijaKupatilo"));
	}

	[Fact]
	public void SpavanjeSaUgasenimSvetlomIPotion()
	{
		PosleTutorijala();
		K("tap DugmeSpavacaSoba", "wait 1");
		// Shows the single potion stored by the first launch's defaults.
		Assert.Equal("1", GameObject.Find("BrojPotiona").GetComponent<TextMesh>().text);
		K("tap DugmeSpavanje", "wait 3");
		Assert.Equal(42, Macka());
		Assert.True(Aktivan("SpavanjeZZZ") && Aktivan("SijalicaOff"));
		int pre = PlayerPrefs.GetInt("EnergijaSpavacaSoba");
		// The gauge keeps rising after Escape while the cat sleeps.
		K("key Escape", "wait 4");
		Assert.True(PlayerPrefs.GetInt("EnergijaSpavacaSoba") > pre);
		K("tap DugmePotion", "wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("kolicinaPotoins"));
		Assert.Equal("0", GameObject.Find("BrojPotiona").GetComponent<TextMesh>().text);
		Assert.True(Cekaj(() => PlayerPrefs.GetInt("EnergijaSpavacaSoba") == 100, 10));
		Assert.True(Cekaj(() => !Aktivan("SpavanjeZZZ"), 5));
		// With no potions left, another tap keeps the count at 0.
		K("tap DugmePotion", "wait 0.5");
		Assert.Equal(0, PlayerPrefs.GetInt("kolicinaPotoins"));
	}

	[Fact]
	public void MackaKojaNeceDaSpavaKazeZasto()
	{
		PosleTutorijala();
		PlayerPrefs.SetInt("EnergijaKuhinja", 5);
		Ponovo();
		K("wait 2", "tap DugmeSpavacaSoba", "wait 1", "tap DugmeSpavanje", "wait 0.1");
		// With the kitchen gauge at 5 the cat refuses sleep: animation 14 and no ZZZ.
		Assert.Equal(14, Macka());
		Assert.False(Aktivan("SpavanjeZZZ"));
	}
}
