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
