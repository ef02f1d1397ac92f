/*
 * Drives the main scene through Igra's command helper and checks what each gesture, message or
 * launch leaves behind: objects found by name, the cat's animator integer, stored preferences and
 * the calls recorded by Aktivnost. AndroidTests covers messages coming from the Android side and
 * long absences, and SobeTests covers room switching, the tutorial and petting. Each test first
 * reaches a known state with UGlavnu, PosleTutorijala or Start, and Ponovo relaunches with the
 * stored preferences.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AndroidTests : Igra
{
	[Fact]
	public void OdgovoriAndroidaPostavljajuNetIReklamu()
	{
		UGlavnu();
		K("tap DugmmeSkip", "tap TryThesePosleTutorijala");
		// Set before the ProveraInterneta message, so the Komunikacija.ImaNet checked next
		// reflects this flag.
		Aktivnost.Instanca.ImaNet = false;
		K("send Komunikacija ProveraInterneta", "wait 0.1");
		Assert.False(Komunikacija.ImaNet);
		// While the ad flag is up, the blocking overlay is active and a tap on the kitchen button
		// does not open the kitchen; Escape clears both.
		K("send Komunikacija Reklame Test", "wait 0.1");
		Assert.True(Komunikacija.Chartboost);
		Assert.True(Aktivan("blokadaChartboost"));
		K("tap DugmeKuhinja");
		Assert.False(Aktivan("KuhinjaRoom"));
		K("key Escape", "wait 0.1");
		Assert.False(Komunikacija.Chartboost);
		Assert.False(Aktivan("blokadaChartboost"));
		K("tap DugmeKuhinja");
		Assert.True(Aktivan("KuhinjaRoom"));
	}

	[Fact]
	public void PovratakPosleDugogOdsustvaTraziReklamu()
	{
		Start();
		// Sixty seconds away does not request an ad on resume and seven hundred does, so the
		// threshold lies between them.
		K("pause", "wait 60", "resume");
		Assert.DoesNotContain(Aktivnost.Instanca.Pozivi, p => p == "Reklame(Resume)");
		K("pause", "wait 700", "resume");
		Assert.Contains("Reklame(Resume)", Aktivnost.Instanca.Pozivi);
	}
}

public class SobeTests : Igra
{
	[Fact]
	public void DugmiciDolePaleSvojeSobe()
	{
		PosleTutorijala();
		// The room names follow the order of Scene.DoleImena, so index i pairs each button with
		// its room; the inner check requires that exactly that room, its Dugmici and its Aktivno
		// marker are active, and no other room's.
		string[] sobe = { "GameRoom", "DressUpRoom", "KuhinjaRoom", "KupatiloRoom", "SpavanjeRoom" };
		for (int i = 0; i < Scene.DoleImena.Length; i++)
		{
			K("tap " + Scene.DoleImena[i], "wait 0.1");
			foreach (string s in sobe) Assert.True((s == sobe[i]) == (Aktivan(s) && Aktivan(s + "Dugmici") && Aktivan("Aktivno" + s)), i + s);
			// The marker name drops the first five characters of the button name, e.g. a button
			// named DugmeKuhinja would need IznadKuhinja.
			Assert.True(Aktivan("Iznad" + Scene.DoleImena[i].Substring(5)));
		}
		K("tap PlayMusicDugme", "wait 0.5");
		Assert.True(Aktivan("MuzickaSoba"));
		K("key Escape");
		Assert.False(Aktivan("MuzickaSoba"));
		K("tap DugmeKlavirSoba", "wait 0.5");
		Assert.True(Aktivan("KlavirSoba"));
		K("tap DugmeBackSviranje", "wait 0.5");
		Assert.True(Aktivan("SpavanjeRoom"));
		// back leaves the piano room opened either way, without quitting
		K("tap DugmeKlavirSoba", "wait 0.5", "key Escape");
		Assert.True(Aktivan("SpavanjeRoom") && !Application.Zavrsen);
		K("tap DugmeSettings", "tap DuggmmeHowToPlay", "tap PlayPiano");
		Assert.True(Aktivan("KlavirSoba"));
		K("key Escape");
		Assert.True(Aktivan("SpavanjeRoom") && !Application.Zavrsen);
		K("tap DugmeSettings");
		Assert.True(Aktivan("SettingsGlavniEkran"));
		K("key Escape");
		Assert.False(Aktivan("SettingsGlavniEkran"));
		// Dragging from one bottom button onto another switches no room.
		K("drag DugmeKuhinja DugmeKupatilo");
		Assert.True(Aktivan("SpavanjeRoom"));
	}

	[Fact]
	public void TutorijalVodiKrozSobeIPreskakanjeGaZavrsava()
	{
		UGlavnu();
		Assert.True(Aktivan("Tutorijal0") && Aktivan("DugmmeSkip"));
		Assert.False(Aktivan("DugmeSettings"));
		K("tap DugmeKuhinja");
		Assert.True(Aktivan("Tutorijal1"));
		K("tap DugmmeSkip");
		Assert.True(PlayerPrefs.HasKey("tutorijal"));
		Assert.Equal(new[] { 85, 45, 100, 55, 65 }, new[] { "EnergijaSpavacaSoba", "EnergijaSobaIgra", "EnergijaSobaDress", "EnergijaKuhinja", "EnergijaKupatilo" }.Select(PlayerPrefs.GetInt));
		Assert.True(Scene.DoleImena.All(Aktivan) && Aktivan("DugmeSettings"));
		Assert.True(Aktivan("TryThese"));
		Assert.False(Aktivan("DugmmeSkip"));
	}

	[Fact]
	public void MazenjeMackeIgraAnimacijeILjutiSe()
	{
		PosleTutorijala();
		K("wait 3", "tap NogaKol", "wait 0.1");
		Assert.Equal(30, Macka());
		K("wait 2", "tap DesnaRukaKol", "wait 0.1");
		Assert.Equal(29, Macka());
		K("wait 3", "swipe GlavaKol left", "wait 0.1");
		Assert.Equal(25, Macka());
		for (int i = 0; i < 2; i++) K("wait 2", "tap GlavaKol", "wait 0.1");
		Assert.Equal(27, Macka());
		K("wait 3", "tap GlavaKol", "wait 0.4");
		Assert.Equal(24, Macka());
		K("tap GlavaKol", "wait 0.1");
		Assert.Equal(24, Macka());
		K("wait 2");
		int igra = PlayerPrefs.GetInt("EnergijaSobaIgra");
		K("hold StomakKol 4");
		Assert.Equal(19, Macka());
		Assert.True(PlayerPrefs.GetInt("EnergijaSobaIgra") > igra);
		// a launch with the cat left asleep: once woken, taps work again after the play animation
		PlayerPrefs.SetString("OstavljenDaSpava", "da");
		PlayerPrefs.SetInt("EnergijaSpavacaSoba", 50);
		Ponovo();
		K("wait 2", "tap DugmeSpavanje", "tap DugmeSobaIgra", "wait 3", "tap IgraDugme", "wait 3", "tap NogaKol", "wait 0.1");
		Assert.Equal(30, Macka());
		// A kitchen gauge of 5 changes the answer to the same leg tap from 30 to 13.
		PlayerPrefs.SetInt("EnergijaKuhinja", 5);
		Ponovo();
		K("wait 5", "tap NogaKol", "wait 0.1");
		Assert.Equal(13, Macka());
	}
}
