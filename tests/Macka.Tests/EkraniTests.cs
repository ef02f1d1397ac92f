/*
 * Tests that walk the settings, purchase, help and contact, rating, reward video, clip recording
 * and mini-game screens through step strings such as "tap NAME", "wait SECONDS", "key NAME", "drag
 * FROM TO" and "hold NAME SECONDS". They check results in four places: which objects are active,
 * TextMesh text, PlayerPrefs values and the call strings gathered in Aktivnost.Instanca.Pozivi.
 * Each test begins with Start() or PosleTutorijala(), and some call Ponovo() and then check what
 * still holds afterwards.
 */
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class EkraniTests : Igra
{
	/// <summary>
	/// GameObject.Find matches active objects only, so this throws NullReferenceException when the
	/// named label is hidden or absent.
	/// </summary>
	static string Tekst(string ime) { return GameObject.Find(ime).GetComponent<TextMesh>().text; }

	[Fact]
	public void PodesavanjaMenjajuJezikGlavuPrijavuIReklame()
	{
		// Russian chosen in the intro: the button steps on from the language shown
		Start();
		K("key Z", "key Z", "key Z", "tap OKDugme", "wait 2", "tap DugmmeSkip", "tap TryThesePosleTutorijala", "wait 0.5");
		Assert.False(Aktivan("LabelaHelp") || Aktivan("LabelaRate"));
		K("tap DugmeSettings");
		Assert.True(Aktivan("SignInGoogle") && !Aktivan("SignOutGoogle"));
		Assert.True(Aktivan("LabelaHelp") && Aktivan("LabelaShare") && Aktivan("LabelaCredits"));
		Assert.Equal("Pусский", Tekst("ImeJezika"));
		// One step from Russian: Nemacki is stored, the label and title switch to German, and
		// Zastava4 is shown while Zastava3 is not.
		K("tap DuggmmeJezik");
		Assert.Equal("Nemacki", PlayerPrefs.GetString("jezik"));
		Assert.Equal("Deutsch", Tekst("ImeJezika"));
		Assert.Equal("Einstellungen", Tekst("LabelaNaslov"));
		Assert.True(Aktivan("Zastava4") && !Aktivan("Zastava3"));
		for (int i = 0; i < 2; i++) K("tap DuggmmeJezik");
		Assert.Equal("Arapski", PlayerPrefs.GetString("jezik"));
		// The expected name goes through ArabicFixer.Fix, so the label must hold the shaped Arabic
		// text rather than the raw string.
		Assert.Equal(ArabicSupport.ArabicFixer.Fix("العربية"), Tekst("ImeJezika"));
		// Counting steps from Russian: 1 gives German, 3 Arabic, 14 a language drawn with
		// Scene.ThaiFont, and 2 more, 16 in all, give Engleski.
		for (int i = 0; i < 11; i++) K("tap DuggmmeJezik");
		Assert.Equal(Scene.ThaiFont, GameObject.Find("ImeJezika").GetComponent<TextMesh>().font);
		Assert.Equal(Scene.ThaiFont, GameObject.Find("LabelaNaslov").GetComponent<TextMesh>().font);
		K("tap DuggmmeJezik", "tap DuggmmeJezik");
		Assert.Equal("Engleski", PlayerPrefs.GetString("jezik"));

		K("tap DugmmeHead");
		Assert.Equal(1, PlayerPrefs.GetInt("KeepOnScreen"));
		Assert.True(Aktivan("CheckOn") && !Aktivan("CheckOff"));
		Assert.Equal("PodesiChatHead(UpaliHead)", Aktivnost.Instanca.Pozivi.Last());
		K("tap SignInGoogle", "wait 0.1");
		Assert.True(Aktivan("SignOutGoogle") && !Aktivan("SignInGoogle"));
		K("tap SignOutGoogle");
		Assert.True(Aktivan("SignInGoogle") && !Aktivan("SignOutGoogle"));
		K("tap RemoveAds", "wait 0.5");
		Assert.Contains("KupiInapp(sadas)", Aktivnost.Instanca.Pozivi);
		// The purchase was requested but not reported as done; the other purchase test sees
		// KupljenInApp after it calls KupovinaUspela.
		Assert.False(PlayerPrefs.HasKey("KupljenInApp"));
		K("tap DugmmeMoreGames");
		Assert.Contains("MoreGamesLink(moregames)", Aktivnost.Instanca.Pozivi);
		K("tap DuggmmeHowToPlay");
		Assert.True(Aktivan("HowToPlay") && !Aktivan("SettingsGlavniEkran"));
		K("tap HowToPlayDuugmmeClose", "tap DugmmeShareContact");
		Assert.True(Aktivan("ShareContact") && Aktivan("LabelaRate"));
		// Escape leaves ShareContact; the second Escape leaves Credits, and SettingsGlavniEkran
		// shows again.
		K("key Escape", "tap DugmmeCredits");
		Assert.True(Aktivan("Credits"));
		K("key Escape");
		Assert.True(Aktivan("SettingsGlavniEkran"));

		Ponovo();
		// Last with a filter skips other calls and takes the newest PodesiChatHead call, which
		// must still be UpaliHead after Ponovo.
		Assert.Equal("PodesiChatHead(UpaliHead)", Aktivnost.Instanca.Pozivi.Last(p => p.StartsWith("PodesiChatHead")));
	}

	[Fact]
	public void KupovinaSamoIzProdavniceSkidaDugmad()
	{
		PosleTutorijala();
		K("tap DugmeKuhinja", "wait 0.5");
		Assert.True(Aktivan("DugmeInApp"));
		// The purchase is reported while the room screen is shown, not the kitchen store.
		K("tap DugmeSobaIgra");
		Aktivnost.Instanca.KupovinaUspela();
		K("wait 0.1");
		Assert.True(PlayerPrefs.HasKey("KupljenInApp"));
		Assert.False(Aktivan("KovcegDuggme"));
		K("tap DugmeKuhinja", "wait 0.5");
		Assert.False(Aktivan("DugmeInApp"));
	}

	[Fact]
	public void PomocDeljenjeIZaslugeDosezuAndroid()
	{
		PosleTutorijala();
		K("tap DugmeSettings", "tap DuggmmeHowToPlay", "tap CetrvtiDeoPlayGames");
		Assert.True(Aktivan("MiniGames"));
		K("tap MiniDuugmmeClose");
		Assert.True(Aktivan("HowToPlay"));
		K("tap PetiDeoPlayGames", "wait 0.1");
		Assert.True(Aktivan("MuzickaSoba"));
		K("key Escape");
		PlayerPrefs.SetInt("EnergijaKuhinja", 5);
		GameObject.Find("Dugmici").SendMessage("PodesiEnergijePrviPut");
		K("wait 0.1", "tap DugmeSettings", "tap DuggmmeHowToPlay", "tap PlayPiano");
		Assert.True(Aktivan("HowToPlay"));
		K("tap HowToPlayDuugmmeClose", "tap DugmmeShareContact");
		foreach (string d in new[] { "1FaceLike", "2FollowUs", "3Share", "4MailUS", "5RateUS" }) K("tap " + d);
		// TakeLast(5) compares the five newest calls in order, so each button must record exactly
		// one call, in tap order.
		Assert.Equal(new[] { "FaceLike(facelike)", "FollowUS(followus)", "Share(sharedefault)", "MailUS(mailus)", "RateUS(rateus)" }, Aktivnost.Instanca.Pozivi.TakeLast(5));
		K("tap ContactDuugmmeClose", "tap DugmmeCredits", "tap CreditsDuugmmeClose");
		Assert.True(Aktivan("SettingsGlavniEkran") && !Aktivan("Credits"));
	}

	[Fact]
	public void OcenaNaCetvrtojSesiji()
	{
		PosleTutorijala();
		// PosleTutorijala and three Ponovo calls make four starts, and the rate counter reads 4
		// with RateEkran shown.
		for (int i = 0; i < 3; i++) { Ponovo(); K("wait 2"); }
		Assert.Equal(4, PlayerPrefs.GetInt("rate"));
		Assert.True(Aktivan("RateEkran"));
		K("tap Sad", "wait 0.1");
		Assert.False(Aktivan("RateEkran"));
		Assert.Contains("Reklame(obicne)", Aktivnost.Instanca.Pozivi);
		// RateEkran is reopened through glavniEkran's field, so the Escape and Happy paths are
		// tried without another start.
		GameObject.Find("Glavni").GetComponent<glavniEkran>().RateEkran.SetActive(true);
		K("key Escape");
		Assert.False(Aktivan("RateEkran"));
		GameObject.Find("Glavni").GetComponent<glavniEkran>().RateEkran.SetActive(true);
		K("tap Happy");
		Assert.True(Aktivan("Rate2Ekran"));
		K("tap Yes");
		Assert.Contains("RateLink(ratelink)", Aktivnost.Instanca.Pozivi);
		Assert.False(Aktivan("Rate2Ekran"));
		Ponovo();
		K("wait 2");
		Assert.False(Aktivan("RateEkran"));
	}

	[Fact]
	public void NapitakZaVideo()
	{
		PosleTutorijala();
		K("tap KovcegDuggme");
		Assert.True(Aktivan("WatchVideo"));
		// Opening the chest offer sets timeScale to 0; closing or watching must bring it back to
		// 1.
		Assert.Equal(0, Time.timeScale);
		K("tap WatchVideoCloseDuggme", "wait 0.1");
		// Closing without watching still gives one potion; watching gives a second.
		Assert.Equal(1, PlayerPrefs.GetInt("kolicinaPotoins"));
		Assert.Equal(1, Time.timeScale);
		K("tap KovcegDuggme", "tap WatchDuggme", "wait 0.1");
		Assert.Equal(2, PlayerPrefs.GetInt("kolicinaPotoins"));
		Assert.True(Aktivan("WatchedVideo"));
		K("tap OKDuggme");
		Assert.False(Aktivan("WatchedVideo"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SnimanjeKlipa()
	{
		PosleTutorijala();
		K("tap DugmmeSnimanje", "wait 0.6");
		Assert.True(Everyplay.Snima);
		Color boja = GameObject.Find("IkonicaKamera").GetComponent<SpriteRenderer>().color;
		K("wait 0.5");
		// NotEqual uses Color.Equals, which in the stub treats colors whose summed difference is
		// under 1e-4 as equal, so the icon's color must change noticeably within the half second.
		Assert.NotEqual(boja, GameObject.Find("IkonicaKamera").GetComponent<SpriteRenderer>().color);
		K("tap DugmmeSnimanje");
		Assert.False(Everyplay.Snima);
		Assert.Contains("#talking_cat", (string)Everyplay.Metapodaci["Kitty"]);
		Assert.True(Ispisano("Everyplay: sharing"));
		// After one language step, the text for the next clip starts with "Mon chat".
		K("tap DugmeSettings", "tap DuggmmeJezik", "key Escape", "tap DugmmeSnimanje", "tap DugmmeSnimanje");
		Assert.StartsWith("Mon chat", (string)Everyplay.Metapodaci["Kitty"]);
		K("tap DugmmePlay");
		Assert.True(Ispisano("Everyplay: clip player"));
	}

	[Fact]
	public void SpisakMiniIgara()
	{
		PosleTutorijala();
		Aktivnost.Instanca.Instalirane.Add(1);
		K("tap MoreGamesDugme", "wait 0.5");
		Assert.True(Aktivan("MiniGames"));
		Assert.Contains("OnemoguciResume(sadsad)", Aktivnost.Instanca.Pozivi);
		Assert.True(Aktivan("StrelicaLadyDog") && !Aktivan("StrelicaPanda"));
		Transform slider = GameObject.Find("HolderSlider").transform;
		K("drag 4Igra 1Igra");
		Assert.Equal(1, Application.loadedLevel);
		Assert.InRange(slider.localPosition.y, 0.1f, 5.5f);
		Assert.True(slider.localPosition.y > 0.5f);
		K("hold Panda 0.5");
		// Holding for half a second is not a tap: no OtvoriIgricu call appears until Panda is
		// tapped.
		Assert.DoesNotContain("OtvoriIgricu(Panda)", Aktivnost.Instanca.Pozivi);
		K("tap Panda");
		Assert.Contains("OtvoriIgricu(Panda)", Aktivnost.Instanca.Pozivi);
		K("tap MiniDuugmmeClose");
		Assert.False(Aktivan("MiniGames"));
		int prijave = Aktivnost.Instanca.Pozivi.Count(p => p.StartsWith("OnemoguciResume"));
		K("wait 3", "tap MoreGamesDugme", "wait 0.5");
		Assert.Equal(prijave, Aktivnost.Instanca.Pozivi.Count(p => p.StartsWith("OnemoguciResume")));
		K("tap 4Igra", "wait 0.1");
		// A plain tap on 4Igra loads level 4, unlike the drag that started on it, after which
		// loadedLevel was 1.
		Assert.Equal(4, Application.loadedLevel);
	}
}
