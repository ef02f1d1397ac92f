/*
 * Drives the cat game scene through the Igra base and checks both what is shown and what is stored
 * in PlayerPrefs. The tests cover the dressing room's glasses and outfit, meter decay and growth,
 * away time subtracted at start, notifications scheduled on exit or pause, the carol playlist with
 * the cat's alternating dances, and the play buttons. Several tests write PlayerPrefs, call
 * Ponovo, and then read back what the scene restored from those saved values.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class SobeIMerilaTests : Igra
{
	/// <summary>
	/// Returns the names of the active objects among Naocare0 to Naocare3 in index order, so a test
	/// can assert that exactly one is active, or none.
	/// </summary>
	static string[] Naocare() { return Enumerable.Range(0, 4).Where(i => Aktivan("Naocare" + i)).Select(i => "Naocare" + i).ToArray(); }

	[Fact]
	public void OblacenjeMenjaNaocareIOdeloIPamtiIh()
	{
		PosleTutorijala();
		// The meter is set to 50 before PodesiEnergijePrviPut is sent, and the later 51 to 55
		// range is measured from that 50.
		PlayerPrefs.SetInt("EnergijaSobaDress", 50);
		GameObject.Find("Dugmici").SendMessage("PodesiEnergijePrviPut");
		K("tap DugmeDressUp", "wait 1");
		// Taps 1 to 4 show glasses 0 to 3 in turn; the fifth tap hides all of them and stores -1
		// under "naocare".
		for (int i = 0; i < 4; i++)
		{
			K("tap NaocareDuggme", "wait 0.1");
			Assert.Equal(new[] { "Naocare" + i }, Naocare());
		}
		K("tap NaocareDuggme", "wait 0.1");
		Assert.Empty(Naocare());
		Assert.Equal(-1, PlayerPrefs.GetInt("naocare"));
		// One more tap brings back Naocare0, which is what the check after the restart expects.
		K("tap NaocareDuggme");
		// After eleven taps the stored outfit index is 0, and the twelfth tap gives Textura1.
		for (int i = 1; i <= 11; i++) K("tap SkinDuggme", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("odelo"));
		K("tap SkinDuggme", "wait 4");
		Material odelo = GameObject.Find("Glavni").GetComponent<glavniEkran>().Odelo;
		Assert.Equal("Textura1", odelo.mainTexture.name);
		// one point per step of 2 s, whatever the frame rate
		Assert.InRange(PlayerPrefs.GetInt("EnergijaSobaDress"), 51, 55);
		// After the restart, the glasses and the outfit texture must match the values saved above.
		Ponovo();
		K("wait 2");
		Assert.Equal(new[] { "Naocare0" }, Naocare());
		Assert.Equal("Textura1", GameObject.Find("Glavni").GetComponent<glavniEkran>().Odelo.mainTexture.name);
	}

	[Fact]
	public void MerilaPadajuVanSobeARastuUNjoj()
	{
		PosleTutorijala();
		// 21 s takes the play meter from 45 to 43, so the text reads "43%", the bad icon shows and
		// the cutoff is 1 - 0.43 = 0.57.
		K("wait 21");
		Assert.Equal(43, PlayerPrefs.GetInt("EnergijaSobaIgra"));
		Assert.Equal("43%", GameObject.Find("EnergijaSobaIgra").GetComponent<TextMesh>().text);
		Assert.True(Aktivan("IkonicaSobaIgraLose") && !Aktivan("IkonicaSobaIgraDobro"));
		Assert.Equal(0.57f, GameObject.Find("Dugmici").GetComponent<KontrolaEnergija>().sobaZaIgruCutof.GetFloat("_Cutoff"), 3);
		K("tap DugmeKuhinja", "wait 1");
		// The kitchen meter stays fixed while the player is in the kitchen, but the sleep meter
		// falls below its start of 85.
		int hrana = PlayerPrefs.GetInt("EnergijaKuhinja");
		K("wait 21");
		Assert.Equal(hrana, PlayerPrefs.GetInt("EnergijaKuhinja"));
		Assert.True(PlayerPrefs.GetInt("EnergijaSpavacaSoba") < 85);
	}

	[Fact]
	public void VremeOdsustvaSeOduzimaNaPocetku()
	{
		PosleTutorijala();
		// Both timestamps are set one hour back with ToBinary; for example, bath expects 65 - 60/5
		// = 53.
		string sat = DateTime.Now.AddMinutes(-60).ToBinary().ToString();
		foreach (string k in new[] { "StaroVremeSpavacaSoba", "StaroVremeSobaIgra" }) PlayerPrefs.SetString(k, sat);
		Ponovo();
		K("wait 2");
		// an hour away: bath 1 per 5 min, food 1 per 2 min, dress 1 per 10 min, sleep 1 per 5 min, play 1 per 4 min
		Assert.Equal(new[] { 65 - 12, 55 - 30, 100 - 6, 85 - 12, 45 - 15 },
			new[] { "EnergijaKupatilo", "EnergijaKuhinja", "EnergijaSobaDress", "EnergijaSpavacaSoba", "EnergijaSobaIgra" }.Select(PlayerPrefs.GetInt));
	}

	// The delay of a reminder moves 12 h when it would end at night (21h to 8h).
	static int Kasnjenje(int sekunde) { int sat = DateTime.Now.Hour + sekunde / 3600; return sat >= 21 || sat < 8 ? sekunde + 43200 : sekunde; }

	/// <summary>
	/// Seconds = 5 points × minutes per point × 60, plus 1 for every row except sleep; for the
	/// kitchen that is 5 × 2 × 60 + 1 = 601. Kasnjenje adds 12 h when the delay would end at night.
	/// </summary>
	[Theory]
	[InlineData("EnergijaKuhinja", "NotifKuhinja", 5 * 2 * 60 + 1)]
	[InlineData("EnergijaKupatilo", "NotifKupatilo", 5 * 5 * 60 + 1)]
	[InlineData("EnergijaSpavacaSoba", "NotifSpavacaSobaDaSpava", 5 * 5 * 60)]
	[InlineData("EnergijaSobaIgra", "NotifSobaZaIgru", 5 * 4 * 60 + 1)]
	public void IzlazakZakazujeNotifikacijuPoPrioritetu(string merilo, string poziv, int sekunde)
	{
		PosleTutorijala();
		PlayerPrefs.SetInt(merilo, 5);
		GameObject.Find("Dugmici").SendMessage("PodesiEnergijePrviPut");
		K("key Escape");
		Assert.True(Application.Zavrsen);
		var notif = Aktivnost.Instanca.Notifikacije;
		// Two notifications are expected. The first call is the reminder for the lowered meter,
		// and the last call is the several-days message.
		Assert.Equal(2, notif.Count);
		Assert.Equal(Kasnjenje(sekunde), notif[0].Value);
		Assert.StartsWith(poziv + "(", Aktivnost.Instanca.Pozivi.First(p => p.StartsWith("Notif")));
		Assert.StartsWith("NotifzaNekolikoDana(Your cat misses you", Aktivnost.Instanca.Pozivi.Last());
	}

	[Fact]
	public void PauzaZakazujeIPovratakPrimenjujeOdsustvo()
	{
		PosleTutorijala();
		K("wait 4", "pause");
		Assert.Equal(2, Aktivnost.Instanca.Notifikacije.Count);
		// Bath reads 55 after resume because 65 - 50/5 = 55, and the notifications scheduled at
		// pause are cleared.
		PlayerPrefs.SetString("StaroVremeSpavacaSoba", DateTime.Now.AddMinutes(-50).ToBinary().ToString());
		K("resume");
		Assert.Equal(55, PlayerPrefs.GetInt("EnergijaKupatilo"));
		Assert.Empty(Aktivnost.Instanca.Notifikacije);
	}

	[Fact]
	public void KolendePustajuPesmeUKrugIMackaIgra()
	{
		PosleTutorijala();
		// The first song is "Song 2" with dance 100 or 101. Picking another song switches to the
		// other dance, since 201 - 100 = 101.
		K("tap PlayMusicDugme", "wait 1.5");
		Assert.Equal("Song 2", GameObject.Find("ImePesme").GetComponent<TextMesh>().text);
		Assert.Contains(Macka(), new[] { 100, 101 });
		int prvi = Macka();
		K("tap DugmePesma6", "wait 0.1");
		Assert.Equal("Song 6", GameObject.Find("ImePesme").GetComponent<TextMesh>().text);
		Assert.True(GameObject.Find("Pesma6").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(201 - prvi, Macka());
		K("tap ColCarrols");
		Assert.False(GameObject.Find("Padajuci").GetComponent<Animator>().GetBool("JesteGore"));
		// After 34 s the playlist has reached "Song 1" and the dance is back to the first one.
		K("wait 34");
		Assert.Equal("Song 1", GameObject.Find("ImePesme").GetComponent<TextMesh>().text);
		Assert.Equal(prvi, Macka());
		// after an odd number of picks, the next visit alternates from its own opening dance
		K("tap DugmePesma3", "key Escape", "wait 3", "tap PlayMusicDugme", "wait 1.5");
		prvi = Macka();
		K("tap DugmePesma4", "wait 0.1");
		Assert.Equal(201 - prvi, Macka());
	}

	[Fact]
	public void DugmiciZaIgruPustajuAnimacije()
	{
		PosleTutorijala();
		// The 3 s wait before each tap lets the previous animation finish; the buttons map to
		// animations 34 down to 31.
		foreach (var (dugme, anim) in new[] { ("KlupkoDugme", 34), ("IgraDugme", 33), ("PoljubacDugme", 32), ("PoklonDugme", 31) })
		{
			K("wait 3", "tap " + dugme, "wait 0.1");
			Assert.Equal(anim, Macka());
		}
		Assert.True(Aktivan("PoklonKutija"));
		K("tap PoklonceCol", "wait 0.1");
		// Opening the gift box shows exactly one of the three gifts.
		Assert.Equal(1, Enumerable.Range(0, 3).Count(i => Aktivan("Poklon" + i)));
		// With kitchen energy at 5 after the restart, the gift button plays animation 13 and shows
		// no box.
		PlayerPrefs.SetInt("EnergijaKuhinja", 5);
		Ponovo();
		K("wait 5", "tap PoklonDugme", "wait 0.1");
		Assert.Equal(13, Macka());
		Assert.False(Aktivan("PoklonKutija"));
	}
}
