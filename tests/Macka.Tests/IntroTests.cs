/*
 * Checks the defaults stored by a first launch, the microphone notice leading to level 1, the
 * session counters of a second launch and the Z key's language cycle on the intro screen.
 */
using UnityEngine;
using Xunit;

public class IntroTests : Igra
{
	[Fact]
	public void PrvoPokretanjeCuvaPodrazumevano()
	{
		Start();
		Assert.Equal("Engleski", PlayerPrefs.GetString("jezik"));
		foreach (string k in new[] { "EnergijaSpavacaSoba", "EnergijaSobaIgra", "EnergijaSobaDress", "EnergijaKuhinja", "EnergijaKupatilo" })
			Assert.Equal(35, PlayerPrefs.GetInt(k));
		Assert.Equal(-1, PlayerPrefs.GetInt("naocare"));
		Assert.Equal(1, PlayerPrefs.GetInt("kolicinaPotoins"));
		Assert.Equal("ne", PlayerPrefs.GetString("OstavljenDaSpava"));
		Assert.Equal(1, PlayerPrefs.GetInt("rate"));
	}

	[Fact]
	public void PrvoPokretanjeIdeKrozObavestenjeUGlavnuScenu()
	{
		Start();
		Assert.True(Aktivan("MikrofonDijalog"));
		K("tap OKDugme");
		Assert.True(Aktivan("Loader"));
		K("wait 2");
		Assert.Equal(1, Application.loadedLevel);
	}
}

public class IntroJezikTests : Igra
{
	[Fact]
	public void DrugoPokretanjeBrojiSesijuIIdeBezObavestenja()
	{
		UGlavnu();
		// Ponovo keeps the preferences, so rate moves from the first launch's 1 to 2 and sesija
		// reads 2.
		Ponovo();
		Assert.Equal(2, PlayerPrefs.GetInt("rate"));
		Assert.Equal(2, PlayerPrefs.GetInt("sesija"));
		Assert.False(Aktivan("MikrofonDijalog"));
		Assert.True(Aktivan("Loader"));
		K("wait 2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TasterZMenjaJezikUvoda()
	{
		Start();
		TextMesh mic = GameObject.Find("TextMic").GetComponent<TextMesh>();
		string engleski = mic.text;
		// Each press moves one language on: 1 press gives Francuski, 6 Arapski, 14 Tajlandski and
		// 19 Engleski again, so the cycle holds 19 languages.
		K("key Z");
		Assert.Equal("Francuski", PlayerPrefs.GetString("jezik"));
		Assert.NotEqual(engleski, mic.text);
		for (int i = 0; i < 5; i++) K("key Z");
		Assert.Equal("Arapski", PlayerPrefs.GetString("jezik"));
		// U+FEDF lies in the Arabic presentation forms range, which shows the intro text was
		// shaped.
		Assert.Contains("\uFEDF", mic.text);
		for (int i = 0; i < 8; i++) K("key Z");
		Assert.Equal("Tajlandski", PlayerPrefs.GetString("jezik"));
		Assert.Equal(Scene.ThaiFont, mic.font);
		for (int i = 0; i < 5; i++) K("key Z");
		Assert.Equal("Engleski", PlayerPrefs.GetString("jezik"));
		Assert.Equal(engleski, mic.text);
	}
}
