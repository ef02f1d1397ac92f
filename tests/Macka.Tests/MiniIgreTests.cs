/*
 * Covers the mini-games reached from the main scene's list or loaded by level number: the Cat vs
 * Dog jump game with its tutorial, pause and end screen, other scenes' texts, colours and
 * backgrounds, Play Games sign-in and scores, screenshots and small scene parts. Helpers wait on
 * positions with Cekaj, collect TextMesh texts by name prefix and detect shaped Arabic by
 * character range.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CatVsDogTests : Igra
{
	void UIgru()
	{
		PosleTutorijala();
		K("tap MoreGamesDugme", "wait 0.5", "tap 4Igra", "wait 0.2");
	}

	/// <summary>
	/// Returns LevoVeliki when it is found and DesnoVeliki otherwise.
	/// </summary>
	static string Veliki() { return Aktivan("LevoVeliki") ? "LevoVeliki" : "DesnoVeliki"; }
	static float Preslo() { return GameObject.Find("Levo").transform.position.x - GameObject.Find("Desno").transform.position.x; }

	// Taps the big figure's side when the two are close enough for the jump to clear the small one.
	void Skoci()
	{
		// Waits for the distance to drop below 0.5 and then climb past 2.9, each within 5 seconds,
		// before tapping.
		Assert.True(Cekaj(() => Preslo() < 0.5f, 5));
		Assert.True(Cekaj(() => Preslo() > 2.9f, 5));
		K("tap " + Veliki());
	}

	[Fact]
	public void SkokDonosiPoenASudarZavrsavaIgru()
	{
		UIgru();
		K("tap ObjasnjenjeSredina", "tap ObjasnjenjeDesno", "tap ObjasnjenjeLevo", "tap ObjasnjenjeTap", "wait 0.1");
		Assert.True(PlayerPrefs.HasKey("tutWatch"));
		Assert.True(Aktivan("Kontrola"));
		Skoci();
		// The score still reads 0 right after the tap and 1 after 1.1 seconds, so a jump scores
		// with a delay.
		Assert.Equal("0", GameObject.Find("Brojka").GetComponent<TextMesh>().text);
		K("wait 1.1");
		Assert.Equal("1", GameObject.Find("Brojka").GetComponent<TextMesh>().text);
		Color prva = GameObject.Find("Belo").GetComponent<SpriteRenderer>().color;
		for (int i = 0; i < 4; i++) Skoci();
		K("wait 1.1");
		Assert.Equal("5", GameObject.Find("Brojka").GetComponent<TextMesh>().text);
		Assert.NotEqual(prva, GameObject.Find("Belo").GetComponent<SpriteRenderer>().color);
		// Three seconds without a tap end the run: the end screen, best score and logged line all
		// show 5.
		K("wait 3");
		Assert.True(Aktivan("KrajEkran"));
		Assert.Equal("5", GameObject.Find("ScoreText").GetComponent<TextMesh>().text);
		Assert.Equal(5, PlayerPrefs.GetInt("HighScoreWatch"));
		Assert.True(Ispisano("Skor za WatchOut je:  5"));
		Assert.True(Aktivan("EfekatSmrti"));
		Assert.True(Aktivan("EfekatLevoMali") || Aktivan("EfekatDesnoMali"));
	}

	[Fact]
	public void DrugiPutTutorijalPocinjeOdPoslednjegKoraka()
	{
		PosleTutorijala();
		// A stored tutWatch value makes the tutorial open at its last step, ObjasnjenjeTap.
		PlayerPrefs.SetString("tutWatch", "aa");
		K("tap MoreGamesDugme", "wait 0.5", "tap 4Igra", "wait 0.2");
		Assert.True(Aktivan("ObjasnjenjeTap") && !Aktivan("ObjasnjenjeSredina"));
		// the pause screen lies over the tutorial
		K("tap PauzaDugme", "tap Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Aktivan("PauzaEkran"));
		K("tap ObjasnjenjeTap", "wait 0.1");
		Assert.True(Aktivan("Kontrola"));
	}
}

public class PauzaIKrajTests : Igra
{
	void UCatVsDog()
	{
		PosleTutorijala();
		PlayerPrefs.SetString("tutWatch", "aa");
		K("tap MoreGamesDugme", "wait 0.5", "tap 4Igra", "wait 0.2", "tap ObjasnjenjeTap", "wait 0.1");
	}

	[Fact]
	public void PauzaDugmetomTasteromIAplikacijom()
	{
		UCatVsDog();
		K("tap PauzaDugme");
		// The button pauses by setting time scale 0 and hiding the HUD; Escape toggles the same
		// pause, and an application pause and resume leaves it paused.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Aktivan("PauzaEkran") && !Aktivan("HUDIgrice"));
		K("tap Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Aktivan("HUDIgrice"));
		K("key Escape");
		Assert.Equal(0, Time.timeScale);
		K("key Escape");
		Assert.Equal(1, Time.timeScale);
		K("pause", "resume");
		Assert.Equal(0, Time.timeScale);
		// Restart reloads level 4 with time running again; Quit later returns to level 1, where
		// the mini-games list shows after half a second.
		K("tap Restart", "wait 0.1");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		K("tap ObjasnjenjeTap", "wait 0.1", "tap PauzaDugme", "tap Quit", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
		K("wait 0.5");
		Assert.True(Aktivan("MiniGames"));
	}

	[Fact]
	public void KrajIgreReklamaSvakeDrugeSmrtiILista()
	{
		UCatVsDog();
		// Five seconds without jumping end the first run, which requests an ad; the second run,
		// after the call list is cleared, requests none.
		K("wait 5");
		Assert.True(Aktivan("KrajEkran"));
		Assert.Contains("Reklame(KrajMiniIgrice)", Aktivnost.Instanca.Pozivi);
		Assert.True(Komunikacija.Chartboost);
		K("key Escape", "wait 0.1");
		Assert.False(Komunikacija.Chartboost);
		K("tap LeaderBoardSve");
		Assert.True(Ispisano("Play Games: leaderboard LEADERBOARD_ID_3"));
		Aktivnost.Instanca.Pozivi.Clear();
		K("tap Restart", "wait 0.1", "tap ObjasnjenjeTap", "wait 5");
		Assert.True(Aktivan("KrajEkran"));
		Assert.DoesNotContain("Reklame(KrajMiniIgrice)", Aktivnost.Instanca.Pozivi);
		K("key Escape", "wait 0.5");
		Assert.Equal(1, Application.loadedLevel);
		// Returning to the main scene after the run sets the play gauge to 100.
		Assert.Equal(100, PlayerPrefs.GetInt("EnergijaSobaIgra"));
		// the mini-game's bonus is spent: a later resume only applies the time away
		K("pause");
		PlayerPrefs.SetInt("EnergijaSobaIgra", 40);
		K("resume");
		Assert.Equal(40, PlayerPrefs.GetInt("EnergijaSobaIgra"));
	}

	[Fact]
	public void PauzaUSkakanju()
	{
		PosleTutorijala();
		Application.LoadLevel(6);
		K("wait 0.1");
		// Opens the pause menu directly and sets Pudla.Mrtav, so Quit has to clear the static flag
		// as well as load level 1.
		GameObject.Find("kobeGlavni").GetComponent<Pudla>().PauzaMeni.SetActive(true);
		Pudla.Mrtav = true;
		K("tap Quit", "wait 0.1");
		Assert.False(Pudla.Mrtav);
		Assert.Equal(1, Application.loadedLevel);
	}
}

public class MiniScenaTests : Igra
{
	void Scena(int n)
	{
		Application.LoadLevel(n);
		K("wait 0.1");
	}

	static string[] Tekstovi(string ime) { return Engine.Objekti.Where(g => g.activeInHierarchy && g.name.StartsWith(ime)).Select(g => g.GetComponent<TextMesh>().text).ToArray(); }

	/// <summary>
	/// True when any character falls in U+FE70 to U+FEFF, the Arabic presentation forms range that
	/// shaped text uses.
	/// </summary>
	static bool Oblikovan(string tekst) { return tekst.Any(c => c >= '\uFE70' && c <= '\uFEFF'); }

	// Thai gets its font and Arabic is shaped, in the main scene and in the mini-games opened from the list.
	[Fact]
	public void NatpisiNaIzabranomJeziku()
	{
		PosleTutorijala();
		PlayerPrefs.SetString("jezik", "Tajlandski");
		K("tap MoreGamesDugme", "wait 0.5", "tap IksOks", "wait 0.1");
		// Uses Engine.Objekti without an activity filter, so inactive texts must carry the Thai
		// font too.
		Assert.All(Engine.Objekti.Where(g => g.name.StartsWith("TekstIksOks")), g => Assert.Equal(Scene.ThaiFont, g.GetComponent<TextMesh>().font));
		Assert.All(Tekstovi("TekstIksOks"), t => Assert.False(string.IsNullOrEmpty(t)));
		PlayerPrefs.SetString("jezik", "Arapski");
		K("key Escape", "wait 0.6", "tap MiniDuugmmeClose", "tap PlayMusicDugme", "wait 0.6");
		Assert.True(Oblikovan(GameObject.Find("ImePesme").GetComponent<TextMesh>().text));
		K("pause");
		Assert.True(Oblikovan(Aktivnost.Instanca.Notifikacije[0].Key));
		K("resume", "key Escape", "wait 3", "tap MoreGamesDugme", "wait 0.5", "tap MasterMind", "wait 0.1");
		Assert.Contains(ArabicSupport.ArabicFixer.Fix("النقاط"), Tekstovi("TekstMastermind"));
		Assert.DoesNotContain(Debug.Linije, l => l.StartsWith("Error"));
	}

	[Fact]
	public void BojeSpikesIDeloviPozadineJump()
	{
		PosleTutorijala();
		Scena(5);
		Assert.Equal(new[] { "Game over", "Score", "Best", "Themes", "Pause", "Tap to start" }, Tekstovi("TekstSpikes"));
		Color pre = GameObject.Find("Prepreka2").GetComponent<Renderer>().material.color;
		// Argument 1 leads to the colour at index 2 of the camera's boja array, checked on the
		// background and obstacles 0 to 3 after 1.2 seconds.
		GameObject.Find("Main Camera").SendMessage("PromeniBojuPozadine", 1);
		K("wait 1.2");
		Color[] boje = GameObject.Find("Main Camera").GetComponent<menjanjePozadineKamere>().boja;
		Assert.Equal(boje[2], GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor);
		Assert.All(new[] { 0, 1, 2, 3 }, i => Assert.Equal(boje[2], GameObject.Find("Prepreka" + i).GetComponent<Renderer>().material.color));
		Assert.NotEqual(pre, boje[2]);
		Scena(6);
		Transform najnizi = GameObject.Find("PozadinskiDeo0").transform;
		// Raising the camera to y 10 moves the lowest background part to y 20 and logs nestao.
		GameObject.Find("Main Camera").transform.position = new Vector3(0, 10, -10);
		K("wait 0.1");
		Assert.Equal(20, najnizi.position.y);
		Assert.True(Ispisano("nestao"));
	}

	[Fact]
	public void IksOksEkraniIDostignuce()
	{
		PosleTutorijala();
		Scena(8);
		Assert.True(Aktivan("IgraEkran") && Aktivan("Manager"));
		K("tap Stats");
		Assert.True(Aktivan("StatsEkran") && !Aktivan("IgraEkran"));
		K("tap Themes");
		Assert.True(Aktivan("ThemesEkran"));
		// The first open of level 8 stores 1; starting from 48 after a relaunch, the next open
		// gives no achievement and the one after reports it at 100, consistent with one added per
		// open.
		Assert.Equal(1, PlayerPrefs.GetInt("brojTicTac"));
		PlayerPrefs.SetInt("brojTicTac", 48);
		Ponovo();
		Scena(8);
		Assert.DoesNotContain("ACHIEVEMENT_ID_1", GooglePlayGames.PlayGamesPlatform.Instance.Dostignuca.Keys);
		Scena(8);
		Assert.Equal(100, GooglePlayGames.PlayGamesPlatform.Instance.Dostignuca["ACHIEVEMENT_ID_1"]);
		K("key Escape", "wait 0.1");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void PlayGamesPrijavaIRezultati()
	{
		PosleTutorijala();
		K("send Komunikacija SkorZaFlappy 7");
		// Scores sent before signing in are not recorded.
		Assert.Empty(GooglePlayGames.PlayGamesPlatform.Instance.Rezultati);
		K("tap DugmeSettings", "tap SignInGoogle", "wait 0.1");
		Assert.True(PlayerPrefs.HasKey("LogovanSaGoogle"));
		foreach (string m in new[] { "SkorZaFlappy", "SkorZaFoodDrop", "WatchOutScore", "ScorezaCatSpikes", "ScorezaJump", "SkorZaMastermind" }) K("send Komunikacija " + m + " 7");
		// After sign-in each of the six score messages adds one result.
		Assert.Equal(6, GooglePlayGames.PlayGamesPlatform.Instance.Rezultati.Count);
		Ponovo();
		K("wait 0.1");
		// The stored LogovanSaGoogle key signs in again on relaunch; signing out removes it, so
		// the next launch stays signed out until a leaderboard is requested.
		Assert.True(Social.localUser.authenticated);
		K("wait 2", "tap DugmeSettings", "tap SignOutGoogle");
		Assert.False(Social.localUser.authenticated);
		Assert.False(PlayerPrefs.HasKey("LogovanSaGoogle"));
		Ponovo();
		K("wait 0.1");
		Assert.False(Social.localUser.authenticated);
		K("send GooglePlay ShowLeaderBoard 2");
		Assert.True(Social.localUser.authenticated);
		Assert.True(Ispisano("Play Games: leaderboard LEADERBOARD_ID_3"));
	}

	[Fact]
	public void SnimakEkranaIJednaInstanca()
	{
		Start();
		string folder = System.IO.Path.Combine(Application.dataPath, "..", "Screen");
		// Counts files already in the Screen folder beside the data path, treating a missing
		// folder as zero.
		int pre = System.IO.Directory.Exists(folder) ? System.IO.Directory.GetFiles(folder).Length : 0;
		K("wait 1.1", "key S");
		Assert.Equal(pre + 1, System.IO.Directory.GetFiles(folder).Length);
		K("tap OKDugme", "wait 2");
		Assert.Single(Engine.Objekti, g => g.GetComponent<ScreenShot>() != null);
	}
}

public class DeloviTests : Igra
{
	[Fact]
	public void MaliDeloviRadeSvojPosao()
	{
		PosleTutorijala();
		// The left and right edges sit at plus and minus 2.8125 around x 0, and the HUD pair at
		// the same offsets around x 100, compared to 3 decimal places.
		Assert.Equal(-2.8125f, GameObject.Find("IvicaLevo").transform.position.x, 3);
		Assert.Equal(2.8125f, GameObject.Find("IvicaDesno").transform.position.x, 3);
		Assert.Equal(100 - 2.8125f, GameObject.Find("IvicaLevoHud").transform.position.x, 3);
		Assert.Equal(100 + 2.8125f, GameObject.Find("KovcegDuggme").transform.position.x, 3);
		K("tap PlayMusicDugme", "wait 0.6");
		Assert.Equal("Meni", GameObject.Find("ImePesme").GetComponent<Renderer>().sortingLayerName);
		K("key Escape", "wait 3", "tap PoklonDugme", "wait 0.1", "tap PoklonceCol", "wait 0.1");
		GameObject poklon = Engine.Objekti.First(g => g.activeInHierarchy && g.GetComponent<Pokloni>() != null);
		// The opened gift shows exactly one active child, and the gift hides itself after 3.1
		// seconds.
		Assert.Single(poklon.transform.Stablo().Skip(1), t => t.gameObject.activeSelf);
		K("wait 3.1");
		Assert.False(poklon.activeSelf);

		// the hunger cloud hides both lights, then restores the one that was on
		GameObject.Find("KontrolaMacke").GetComponent<KontrolaMacke>().OblacicGladnaMacka.SetActive(true);
		// Checked at once and again after 2.1 seconds, when SijalicaOn is back.
		Assert.False(Aktivan("SijalicaOn") || Aktivan("SijalicaOff"));
		K("wait 2.1");
		Assert.True(Aktivan("SijalicaOn"));

		// potion stars fade out; bubbles and splashes are removed after their time
		GameObject.Find("Glavni").GetComponent<glavniEkran>().zvezdicePotion.SetActive(true);
		K("wait 2");
		Assert.False(Aktivan("ZvezdicePotion"));
		K("tap DugmeKupatilo", "wait 1", "hold Slavina 0.2", "drag Sundjer StomakKol", "drag Tus GlavaKol");
		Assert.True(Ispisano("Zavrsio Tusiranje"));
		K("drag Sundjer StomakKol", "hold Tus 0.1", "drag Tus GlavaKol");
		// Holding the shower before dragging it leaves a splash clone; after 1.1 seconds no splash
		// or bubble clone remains.
		Assert.Contains(Engine.Objekti, g => g.name == "Prskanje(Clone)");
		K("wait 1.1");
		Assert.DoesNotContain(Engine.Objekti, g => g.name == "Prskanje(Clone)" || g.name == "Mehurici(Clone)");

		// ZZZ blocks clicks on the cat
		K("tap DugmeSpavacaSoba", "wait 1", "tap DugmeSpavanje", "wait 2.5", "key Escape");
		Assert.True(Aktivan("SpavanjeZZZ"));
		int anim = Macka();
		// Taps on head and leg while ZZZ shows leave the animation value unchanged.
		K("wait 3", "tap GlavaKol", "tap NogaKol", "wait 0.1");
		Assert.Equal(anim, Macka());
	}

	[Fact]
	public void ZvuciIgricePustajuJedanPoJedan()
	{
		PosleTutorijala();
		Application.LoadLevel(2);
		// Only the source at index 2 plays, so starting a sound stops the one started before it.
		K("wait 0.1", "send ZvuciIgrice PustiZvuk 1", "send ZvuciIgrice PustiZvuk 2");
		AudioSource[] z = GameObject.Find("ZvuciIgrice").GetComponents<AudioSource>();
		Assert.Equal(new[] { false, false, true, false }, z.Select(a => a.isPlaying));
		K("send ZvuciIgrice PustiLoop 3", "wait 3");
		Assert.True(z[3].isPlaying);
		K("send ZvuciIgrice ZaustaviSveLoopove");
		Assert.DoesNotContain(z, a => a.isPlaying);
	}
}
