// The start's scene builders: they do what the Unity player does when it loads a scene (the
// named objects, their components and wired fields, cameras, colliders, prefabs, clips and
// sounds). No game logic lives here.
using System.Linq;
using UnityEngine;

/// <summary>
/// Every builder creates its objects straight into the current scene. Registruj is what connects
/// them to level indexes. Glavna and Hud are static and are overwritten each time a builder calls
/// Kamere, so they point at the cameras of the scene built most recently.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Lokalizacija and the settings screen hand out these same font and material instances, so
	/// localized texts in every scene share one object per font.
	/// </summary>
	public static readonly Font Normalan = new Font { name = "Normalan" }, ThaiFont = new Font { name = "Thai" };
	public static readonly Material NormalanMat = new Material { name = "NormalanMat" }, ThaiMat = new Material { name = "ThaiMat" };
	/// <summary>
	/// Assigned in Kamere; MiniIgra case 5 reads Glavna, which is why each builder calls Kamere
	/// before anything that uses these fields.
	/// </summary>
	public static Camera Glavna, Hud;

	public static void Registruj()
	{
		// Index 0 is the scene Domacin's constructor loads first with UcitajScenu(0).
		Engine.Scene[0] = Intro;
		Engine.Scene[1] = Glavna_;
		// Indexes 2, 3, 5, 6, 7 and 8 all go to MiniIgra, each lambda passing its own index so
		// MiniIgra's switch picks the matching case; index 4 has its own builder.
		Engine.Scene[2] = () => MiniIgra(2);
		Engine.Scene[3] = () => MiniIgra(3);
		Engine.Scene[4] = CatVsDog;
		Engine.Scene[5] = () => MiniIgra(5);
		Engine.Scene[6] = () => MiniIgra(6);
		Engine.Scene[7] = () => MiniIgra(7);
		Engine.Scene[8] = () => MiniIgra(8);
	}

	// ---- helpers -------------------------------------------------------------------------------

	public static GameObject O(string ime, Transform r = null, float x = 0, float y = 0, float z = 0, bool aktivan = true)
	{
		GameObject g = new GameObject(ime);
		// The parent is set before the position, so x, y and z are local to r; with r null they
		// are world coordinates.
		g.transform.parent = r;
		g.transform.localPosition = new Vector3(x, y, z);
		// Activation comes last, after the object is placed.
		g.SetActive(aktivan);
		return g;
	}

	// A named object with a collider; buttons also get their click animations.
	public static GameObject K(string ime, Transform r, float x, float y, float z = 0, float w = 0.9f, float h = 0.9f, bool aktivan = true)
	{
		// The collider and the sprite get the same w by h size with depth 0.2; with the defaults
		// that is 0.9 by 0.9.
		GameObject g = O(ime, r, x, y, z, aktivan);
		g.AddComponent<BoxCollider>().size = new Vector3(w, h, 0.2f);
		g.AddComponent<SpriteRenderer>().velicina = new Vector3(w, h, 0.2f);
		// A plain substring test: "DugmeSettings", "DuugmmeClose", "KovcegDuggme" and
		// "DugggmePesmaAktivna" match, but "Resume", "Sundjer" or "RemoveAds" get no Animation
		// here.
		if (ime.Contains("Dug") || ime.Contains("Duu"))
		{
			Animation a = g.AddComponent<Animation>();
			// Three clips of 0.3 s each, added under these exact names.
			foreach (string k in new[] { "click_Button", "click_Button1", "pulseDugme" }) a.DodajKlip(k, new AnimationClip { length = 0.3f });
		}
		return g;
	}

	public static TextMesh T(string ime, Transform r, float x, float y, string tekst = "")
	{
		// The z of -0.1 puts the text just in front of a parent whose own children sit at local z
		// 0.
		GameObject g = O(ime, r, x, y, -0.1f);
		g.AddComponent<MeshRenderer>();
		TextMesh t = g.AddComponent<TextMesh>();
		t.text = tekst;
		t.font = Normalan;
		return t;
	}

	/// <summary>
	/// Only a shorthand for AddComponent; the new() constraint is what lets T be used in the
	/// reflection-based Lokalizacija.
	/// </summary>
	public static T D<T>(GameObject g) where T : Component, new() { return g.AddComponent<T>(); }

	public static GameObject[] Niz(string ime, Transform r, int n, float x, float y, bool aktivan = false, float korak = 0.3f)
	{
		// Names are ime plus the index, spaced along x: Niz("Naocare", r, 4, 0, 2.2f) gives
		// Naocare0 to Naocare3 at x 0, 0.3, 0.6 and 0.9, all inactive by default.
		return Enumerable.Range(0, n).Select(i => O(ime + i, r, x + i * korak, y, 0, aktivan)).ToArray();
	}

	static Camera Kamera(string ime, float x, string tag = "Untagged")
	{
		// Both cameras sit at z -10; the main one at x 0 and the HUD one at x 100, matching the
		// HUD root that Glavna_ places at x 100.
		GameObject g = O(ime, null, x, 0, -10);
		g.tag = tag;
		return D<Camera>(g);
	}

	static void Kamere()
	{
		Glavna = Kamera("Main Camera", 0, "MainCamera");
		Hud = Kamera("HudCamera", 100);
	}

	static AudioSource Zvuk(GameObject g, float duzina, bool petlja = false)
	{
		AudioSource a = D<AudioSource>(g);
		// The clip takes the object's name, so several sources on one object all carry the same
		// clip name and differ only by length and loop.
		a.clip = new AudioClip(g.name, duzina);
		a.loop = petlja;
		return a;
	}

	static T Lokalizacija<T>(GameObject g, params TextMesh[] tekstovi) where T : Component, new()
	{
		T c = D<T>(g);
		// Fields are matched by exact, case-sensitive name ("thaiFont" is lower-case), and any
		// public field with another name is left untouched; a type without a Tekstovi field simply
		// drops the texts passed in.
		foreach (var f in typeof(T).GetFields())
		{
			if (f.Name == "Normalan") f.SetValue(c, Normalan);
			else if (f.Name == "thaiFont") f.SetValue(c, ThaiFont);
			else if (f.Name == "NormalanMat") f.SetValue(c, NormalanMat);
			else if (f.Name == "ThaiMat") f.SetValue(c, ThaiMat);
			else if (f.Name == "Tekstovi") f.SetValue(c, tekstovi);
		}
		return c;
	}

	static TextMesh[] Tekstovi(Transform r, string ime, int n, float x, float y)
	{
		// Texts are stacked downward 0.2 apart: Tekstovi(hud, "TekstWatch", 8, -2, 4) makes
		// TekstWatch0 at y 4 down to TekstWatch7 at y 2.6.
		return Enumerable.Range(0, n).Select(i => T(ime + i, r, x, y - i * 0.2f)).ToArray();
	}

	// Each of the two scenes has the screenshot key; only the first one survives scene loads.
	static void ScreenShotObjekat() { D<ScreenShot>(O("ScreenShot")); }

	// ---- 0: intro ------------------------------------------------------------------------------

	static void Intro()
	{
		// Kamere runs first so Glavna and Hud belong to this scene.
		Kamere();
		ScreenShotObjekat();
		GameObject kom = O("Komunikacija");
		Komunikacija k = D<Komunikacija>(kom);
		// prvaScena goes on the same Komunikacija object that Domacin sends its first message to.
		k.prvascena = D<prvaScena>(kom);
		GameObject gp = O("GooglePlay");
		k.googleLeader = D<GPlaySkripta>(gp);
		D<AchCounter>(O("brojacAchivement", gp.transform));
		// It is built inactive. Its 200 by 20 collider at z -9 is closer to the z -10 cameras than
		// anything else in this scene.
		k.blokadazbogChartboost = K("blokadaChartboost", kom.transform, 50, 0, -9, 200, 20, false);

		GameObject mic = O("MikrofonDijalog", null, 0, 0, 0, false);
		k.micDijalog = mic;
		k.loader = O("Loader", null, 0, 0, 0, false);
		mikrofonEkran me = D<mikrofonEkran>(mic);
		me.loader = k.loader;
		// A 0.2 s clip named "MikrofonDijalog" on the dialog itself.
		me.dugme = Zvuk(mic, 0.2f);
		GameObject ok = K("OKDugme", mic.transform, 0, -2);

		// With no texts passed, the params array is empty rather than null, so a Tekstovi field
		// would receive zero elements.
		xmlPrvaScena x = Lokalizacija<xmlPrvaScena>(O("Lokalizacija"));
		x.TextMic = T("TextMic", mic.transform, 0, 1);
		x.TextContinue = T("TextContinue", ok.transform, 0, 0);
	}

	// ---- 1: main -------------------------------------------------------------------------------

	public static readonly string[] DoleImena = { "DugmeSobaIgra", "DugmeDressUp", "DugmeKuhinja", "DugmeKupatilo", "DugmeSpavacaSoba" };
	/// <summary>
	/// Order is significant: rooms 0 to 4 are the five main rooms, slot 5 of SobeDugmiciEkrani is
	/// later replaced by settings, and 6 and 7 are the music and piano rooms built below.
	/// </summary>
	public static readonly string[] SobeImena = { "GameRoom", "SpavanjeRoom", "DressUpRoom", "KuhinjaRoom", "KupatiloRoom", "Soba5", "MuzickaSoba", "KlavirSoba" };

	static void Glavna_()
	{
		Kamere();
		ScreenShotObjekat();
		// The HUD root sits at x 100, in front of the HUD camera, and every HUD element is
		// parented to it.
		Transform hud = O("HUD", null, 100).transform;

		// sounds: ZvuciSve's 34, loops for the purr (10), sleep (12), flies (14), shower (6) and tap (19)
		GameObject zv = O("ZvuciSve");
		ZvuciSve zvuci = D<ZvuciSve>(zv);
		// All 34 AudioSources sit on the one ZvuciSve object, so scripts reach a sound only by its
		// index in Zvuci.
		zvuci.Zvuci = Enumerable.Range(0, 34).Select(i => Zvuk(zv, 1f, new[] { 6, 10, 12, 14, 19 }.Contains(i))).ToArray();

		// the cat
		GameObject km = O("KontrolaMacke");
		KontrolaMacke macka = D<KontrolaMacke>(km);
		GameObject cela = O("MackaCela");
		Animator anim = D<Animator>(cela);
		// The chained assignment makes the renderer's material and macka.MackaMat the same
		// Material instance.
		D<MeshRenderer>(cela).material = macka.MackaMat = new Material { name = "MackaMat" };
		// Each tuple is name, x, y, width and height; the six colliders are children of MackaCela,
		// and none of the names triggers K's click clips.
		foreach (var (ime, x, y, w, h) in new[] { ("GlavaKol", 0f, 2f, 1.2f, 0.9f), ("GlavaSamar", -1.2f, 2.4f, 0.6f, 0.6f), ("StomakKol", 0f, 0.6f, 1f, 1f),
			("NogaKol", 0f, -1.2f, 1f, 0.8f), ("LevaRukaKol", -0.9f, 0.6f, 0.6f, 1f), ("DesnaRukaKol", 0.9f, 0.6f, 0.6f, 1f) })
			K(ime, cela.transform, x, y, 0, w, h);
		macka.UstaTacka = O("UstaTacka", cela.transform, 0, 1.8f);
		macka.MackaAnim = anim;
		macka.ctrlZvuka = zvuci;
		// 43 lengths, 1 s at index 1 and 1.5 s everywhere else.
		macka.DuzineAnimacije = Enumerable.Range(0, 43).Select(i => i == 1 ? 1f : 1.5f).ToArray();
		// The same glasses array is also given to glavniEkran and dressUp below.
		GameObject[] naocare = Niz("Naocare", cela.transform, 4, 0, 2.2f);
		Material odelo = new Material { name = "Odelo" };

		GameObject muve = O("Muve", null, 0, 1, -1, false);
		Muve mv = D<Muve>(muve);
		mv.stroka = new Material { name = "Stroka" };
		// The particle system is on the Muve object itself, which starts inactive.
		mv.muve = D<ParticleSystem>(muve);
		macka.Muve = muve;
		GameObject oblak = O("OblacicGladnaMacka", null, 1, 3, -1, false);
		macka.OblacicGladnaMacka = oblak;
		macka.efekatPapricica = O("EfekatPapricica", cela.transform, 0, 1.8f, -1, false);

		// listening
		GameObject slusa = O("Slusanje", null, 0, 0, 0, false);
		macka.SlushanjeObjekat = slusa;
		slusanjeIsmaranje si = D<slusanjeIsmaranje>(slusa);
		MicControlC mic = D<MicControlC>(slusa);
		mic.Zvuk = D<AudioSource>(slusa);
		si.MikrofonSkripta = mic;
		si.MackaAnimator = anim;
		si.Udaranje = km;
		si.Muve = muve;
		// the mouth's gain, within its [Range(0,10)]: a voice opens the mouth, a high tone leaves it shut
		si.OtvaranjeUsta = 1;
		si.OblacicGladnaMacka = oblak;

		// room edges pinned to the screen
		D<zalepiLevo>(O("IvicaLevo", null, -1, 0)).GlavnaKamera = Glavna;
		// Both world-space edges use the main camera, while the HUD edge on the next line uses the
		// HUD camera.
		D<zalepiDesno>(O("IvicaDesno", null, 1, 0)).GlavnaKameran = Glavna;
		D<LevoNew>(O("IvicaLevoHud", hud, -1, -4)).HudKamera = Hud;

		// managers; the gauges' back key runs before the main screen's, so leaving a screen does not quit
		GameObject dugmici = O("Dugmici", hud, 0, 0);
		// The gauge texts, icons and materials wired into ke further down are all children of this
		// Dugmici object.
		KontrolaEnergija ke = D<KontrolaEnergija>(dugmici);
		GameObject gl = O("Glavni");
		glavniEkran ge = D<glavniEkran>(gl);
		GameObject kontrolaEk = O("KontrolaEkrana");
		// Its ekrani list is filled only near the end of this method, once every screen exists.
		kontrolaEkrana kek = D<kontrolaEkrana>(kontrolaEk);

		ge.celaMacka = cela;
		ge.MackaCela = cela.transform;
		ge.MackaAnim = anim;
		ge.SkriptaMacka = macka;
		ge.kontrolaZvuka = zvuci;
		ge.HudCamera = Hud;
		ge.Tamna = new Color(0.2f, 0.2f, 0.3f);
		ge.naocare = naocare;
		ge.Odelo = odelo;
		ge.OblacicGladnaMacka = oblak;
		ge.splash = O("Splash", hud, 0, 0, -5, false);
		ge.Poljubac = O("Poljubac", null, 0, 2.5f, -1, false);
		ge.PetMe = O("PetMe", null, 1.5f, 1, -1, false);
		ge.zvezdicePotion = O("ZvezdicePotion", null, 0, 1, -1, false);
		// The particle system and ZvezdiceEfekti share the inactive potion object.
		D<ParticleSystem>(ge.zvezdicePotion);
		D<ZvezdiceEfekti>(ge.zvezdicePotion);
		ge.SpavanjeGame = O("SpavanjeZZZ", null, 1, 3, -1, false);
		D<SpavaZZZ>(ge.SpavanjeGame);
		// si and ge hold the same ZZZ object.
		si.SpavanjeZ = ge.SpavanjeGame;
		// On starts active and Off inactive at the same spot; ugasiOblakGladnaMacka gets these
		// same two objects.
		ge.SijalicaOnOFF = new[] { O("SijalicaOn", hud, 2, 4.5f), O("SijalicaOff", hud, 2, 4.5f, 0, false) };
		ugasiOblakGladnaMacka uo = D<ugasiOblakGladnaMacka>(oblak);
		uo.upaliSvetlo = ge.SijalicaOnOFF[0];
		uo.ugasiSvetlo = ge.SijalicaOnOFF[1];
		ge.ikonicaKamera = O("IkonicaKamera", hud, 2, 3.5f);
		D<SpriteRenderer>(ge.ikonicaKamera).color = Color.black;

		// bottom buttons, their highlights, left and right columns
		ge.DugmiciDole = DoleImena.Select((n, i) => K(n, hud, -2.2f + i * 1.1f, -4.5f)).ToArray();
		// Indexes 2 and 3 of DoleImena are DugmeKuhinja and DugmeKupatilo.
		si.KuhinjaDugme = ge.DugmiciDole[2];
		si.KupatiloDugme = ge.DugmiciDole[3];
		// Substring(5) drops the leading "Dugme" that each of DoleImena begins with, so
		// "DugmeKuhinja" gives "IznadKuhinja", 0.6 above its button.
		ge.DugmiciDoleIznad = DoleImena.Select((n, i) => O("Iznad" + n.Substring(5), hud, -2.2f + i * 1.1f, -3.9f)).ToArray();
		string[] levo = { "DugmeSettings", "MoreGamesDugme", "PlayMusicDugme", "DugmeKlavirSoba", "Levo4", "Levo5", "Levo6", "Levo7", "Levo8", "Levo9", "Levo10" };
		// Names beginning with "Levo" are plain placeholders without colliders; the rest are
		// buttons. Rows are 0.8 apart, so index 3, DugmeKlavirSoba, sits at y 2.1.
		ge.DugmiciLevo = levo.Select((n, i) => n.StartsWith("Levo") ? O(n, hud, -2.2f, 4.5f - i * 0.8f) : K(n, hud, -2.2f, 4.5f - i * 0.8f)).ToArray();
		string[] desno = { "Desno0", "Desno1", "DugmmeSnimanje", "Desno3", "DugmmePlay" };
		// Rows are 0.9 apart: DugmmeSnimanje (index 2) at y 0.7 and DugmmePlay (index 4) at y
		// -1.1.
		ge.DugmiciDesno = desno.Select((n, i) => n.StartsWith("Desno") ? O(n, hud, 2.2f, 2.5f - i * 0.9f) : K(n, hud, 2.2f, 2.5f - i * 0.9f)).ToArray();
		ge.dugmeSkipTutorijal = K("DugmmeSkip", hud, 1.1f, 4.5f, 0, 0.9f, 0.9f, false);
		// 15 tutorial panels and six pointing hands, all inactive by Niz's default.
		ge.SobeTutorijali = Niz("Tutorijal", hud, 15, -1.5f, 3.6f);
		ge.rukaPokazivac = Niz("Ruka", hud, 6, -1.5f, 3.2f);

		// rooms: backgrounds (main camera), their HUD buttons and state markers
		ge.SobePozadine = SobeImena.Select(n => O(n, null, 0, 0, 1, false)).ToArray();
		// the music and piano rooms' buttons lie over the left column
		ge.SobeDugmiciEkrani = SobeImena.Select((n, i) => O(n + "Dugmici", hud, 0, 0, i >= 6 ? -0.5f : 0, false)).ToArray();
		// One inactive marker per room, eight in all, at y -3.6 on the HUD.
		ge.AktivnaStanja = SobeImena.Select(n => O("Aktivno" + n, hud, 0, -3.6f, 0, false)).ToArray();
		// GameRoom carries glavnaSoba and also sobaZaIgru, added just below; MuzickaSoba carries
		// musicEkran.
		D<glavnaSoba>(ge.SobePozadine[0]);
		D<musicEkran>(ge.SobePozadine[6]);
		// Captured before SobeDugmiciEkrani[5] is replaced by settings, so sd[5] is still the
		// Soba5Dugmici transform.
		Transform[] sd = ge.SobeDugmiciEkrani.Select(g => g.transform).ToArray();

		// 0 play room
		sobaZaIgru szi = D<sobaZaIgru>(ge.SobePozadine[0]);
		K("KlupkoDugme", sd[0], -1.1f, -2.5f);
		K("IgraDugme", sd[0], 0, -2.5f);
		K("PoljubacDugme", sd[0], 1.1f, -2.5f);
		K("PoklonDugme", sd[0], -1.1f, -1.5f);
		szi.KovcegDuggme = K("KovcegDuggme", sd[0], 1.1f, 3.5f);
		// The chest button is pinned by a script that gets the HUD camera.
		D<zalepiDesnoKovceg>(szi.KovcegDuggme).Kamera = Hud;
		ge.poklonKutija = O("PoklonKutija", hud, 0, 0.5f, 0, false);
		K("PoklonceCol", ge.poklonKutija.transform, 0, 0);
		// Three gifts at x -1, 0 and 1, each inactive. Each has three inactive parts such as
		// PoklonDeo1_0 to PoklonDeo1_2 and a UgasiPoklone with vreme 3.
		ge.Pokloni = Enumerable.Range(0, 3).Select(i =>
		{
			GameObject p = O("Poklon" + i, null, -1 + i, 3, -1, false);
			Niz("PoklonDeo" + i + "_", p.transform, 3, 0, 0);
			D<Pokloni>(p);
			D<UgasiPoklone>(p).vreme = 3;
			return p;
		}).ToArray();

		// 1 bedroom
		spavacaSoba ss = D<spavacaSoba>(ge.SobePozadine[1]);
		K("DugmeSpavanje", sd[1], 0, -2.5f);
		K("DugmePotion", sd[1], 1.1f, -2.5f);
		// Starts with empty text.
		ss.BrojPotiona = T("BrojPotiona", sd[1], 1.1f, -2f);
		// A 3 by 0.5 collider under the bedroom background, not under the HUD.
		K("Krevet", ge.SobePozadine[1].transform, 0, -3.5f, 0, 3, 0.5f);

		// 2 dress-up
		dressUp du = D<dressUp>(ge.SobePozadine[2]);
		ge.DressUpEkran = O("DressUpEkran", ge.SobePozadine[2].transform, 0, 0, 0, false);
		K("NaocareDuggme", sd[2], -1.1f, -2.5f);
		K("SkinDuggme", sd[2], 1.1f, -2.5f);
		du.ctrlZvuka = zvuci;
		du.SkriptaMacka = macka;
		du.HudCamera = Hud;
		du.Odelo = odelo;
		du.Naocare = naocare;
		// An empty array rather than null.
		du.Kape = new GameObject[0];
		du.Efekti = Niz("DressEfekat", cela.transform, 2, 0, 0);
		// Single-element arrays: one line renderer and one point at y 3.
		du.Linije = new[] { D<LineRenderer>(O("Linija", ge.SobePozadine[2].transform)) };
		du.Tacke = new[] { O("Tacka", ge.SobePozadine[2].transform, 0, 3).transform };

		// 3 kitchen: three slots of 17 children (child 1 the plate, the last the hot pepper 777)
		kuhinja ku = D<kuhinja>(ge.SobePozadine[3]);
		GameObject holder = O("HolderHranaSve");
		macka.HolderHranaSve = holder.transform;
		string[] slotImena = { "PrviSlot", "DrugiSlot", "TreciSlot" };
		// Slots sit at x -0.45, 0 and 0.45 under the holder, all inactive.
		ku.slotovi = slotImena.Select((n, s) =>
		{
			GameObject slot = O("Slot" + n, holder.transform, -0.45f + s * 0.45f, 0.081f, 0, false);
			// For "PrviSlot" the children are HranaPrviSlot0, TanjirPrviSlot (plate, no collider),
			// HranaPrviSlot2 to HranaPrviSlot15, and HranaPrviSlot777.
			for (int i = 0; i < 17; i++)
				if (i == 1) O("Tanjir" + n, slot.transform, 0, 0.489f, -0.5f, false);
				else K("Hrana" + n + (i == 16 ? "777" : i.ToString()), slot.transform, 0, 0.489f, -0.5f, 0.4f, 0.4f, false);
			// The effect is created after the loop, so it follows the plate and food children.
			D<kuhinjaHrana>(slot).efekat = O("Efekat" + n, slot.transform, 0, 0.5f, -0.6f, false);
			// kuhinjaHrana is disabled right after it is added, so each slot starts with it off.
			slot.GetComponent<kuhinjaHrana>().enabled = false;
			return slot;
		}).ToArray();
		// Each slot gets its own random-food script type.
		D<slotHranaRandom>(ku.slotovi[0]);
		D<slotHranaRandom1>(ku.slotovi[1]);
		D<slotHranaRandom2>(ku.slotovi[2]);
		// slotoviHrana gets the same array instance as the kitchen.
		D<slotoviHrana>(holder).slotovi = ku.slotovi;
		GameObject traka = O("TrakaHrana", ge.SobePozadine[3].transform, 0, -3, 0);
		D<SlotScript>(traka);
		O("TrakaDeo", traka.transform, 0, 0.489f, -0.5f, false);

		// 4 bathroom: sponge, shower with its water, tap, foam and bubble prefabs
		Kupatilo kup = D<Kupatilo>(ge.SobePozadine[4]);
		kup.ctrlZvuka = zvuci;
		kup.SkriptaMacka = macka;
		kup.celaMacka = cela;
		// Three bathroom tutorial parts on the HUD, inactive.
		kup.deloviTutorijala = Niz("KupatiloTutorijal", hud, 3, -1.5f, 2.8f);
		kup.Sundjer = K("Sundjer", ge.SobePozadine[4].transform, -2, -2, -2, 0.6f, 0.6f);
		// Sundjer does not match K's name test, so it has no Animation yet; its 1 s "sundjer" clip
		// moves it 0.2 up.
		D<Animation>(kup.Sundjer).DodajKlip("sundjer", new AnimationClip { length = 1, Pomeraj = new Vector3(0, 0.2f, 0) });
		kup.Tus = K("Tus", ge.SobePozadine[4].transform, 2, 3, -2, 0.6f, 0.6f);
		D<Animation>(kup.Tus).DodajKlip("Tus", new AnimationClip { length = 1, Pomeraj = new Vector3(0, 0.2f, 0) });
		// The water is an inactive child just below the shower head.
		kup.vodaTus = O("VodaTus", kup.Tus.transform, 0, -0.4f, 0, false);
		ParticleSystem voda = D<ParticleSystem>(kup.vodaTus);
		voda.emissionRate = 50;
		voda.sudara = true;
		K("Slavina", ge.SobePozadine[4].transform, -1, 3.6f, -2, 0.6f, 0.6f);
		GameObject pena = O("Pena");
		// Built with AddComponent rather than K, so the foam gets a 0.3 collider and the tag but
		// no sprite.
		pena.tag = "penatag";
		pena.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
		D<proveraKolizijePena>(pena);
		kup.pena = Engine.Prefab(pena);
		GameObject mehurici = O("Mehurici");
		D<ugasiMehurice>(mehurici).vreme = 1;
		kup.mehurici = Engine.Prefab(mehurici);
		// A 6 by 0.5 floor collider at y -4 across the bathroom.
		GameObject pod = K("podKupatilo", ge.SobePozadine[4].transform, 0, -4, 0, 6, 0.5f);
		GameObject prskanje = O("Prskanje");
		// The splash lives 0.5 s, half as long as the bubbles' 1.
		D<ugasiMehurice>(prskanje).vreme = 0.5f;
		D<proveraKolzije>(pod).splash = Engine.Prefab(prskanje);

		// 6 music room: carols
		Transform mz = sd[6];
		// "DugmeBackCarols" and "DugggmePesmaAktivna" get click clips, "ColCarrols" does not.
		K("DugmeBackCarols", mz, -2.2f, 4.5f);
		K("ColCarrols", mz, 0, 4.5f, 0, 2.5f, 0.6f);
		K("DugggmePesmaAktivna", mz, 1.6f, 4.5f);
		// Six song buttons DugmePesma1 to DugmePesma6, 0.7 apart from y 3.7 down to 0.7.
		for (int i = 0; i < 6; i++) K("DugmePesma" + (i + 1), mz, 1.9f, 3.7f - i * 0.7f, 0, 1.2f, 0.6f);
		ge.ImePesme = T("ImePesme", mz, 0, 4.5f);
		D<textLayers>(ge.ImePesme.gameObject).sortingID = "Meni";
		ge.StrelicaPadajuci = O("StrelicaPadajuci", mz, 1.6f, 4.5f).transform;
		ge.PadajuciAnim = D<Animator>(O("Padajuci", mz));
		GameObject pesme = O("Pesme");
		float[] duzine = { 31, 42, 28, 35, 40, 33 };
		// Each song has its own object under Pesme, named to match its button number, with the
		// length in seconds from duzine: Pesma1 is 31 s.
		ge.Pesmica = duzine.Select((d, i) => Zvuk(O("Pesma" + (i + 1), pesme.transform), d)).ToArray();
		// 7 piano room
		K("DugmeBackSviranje", sd[7], -2.2f, 4.5f);

		// in-app buttons
		ge.DugmeInApp = new[] { 3, 4, 2 }.Select(s => K("DugmeInApp", sd[s], 2.2f, -2.5f, 0, 0.9f, 0.9f, false)).ToArray();
		// The {3, 4, 2} order puts the kitchen button at index 0, the bathroom at 1 and dress-up
		// at 2; all three share the name "DugmeInApp".
		ku.inAppDugme = ge.DugmeInApp[0];
		kup.inAppDugme = ge.DugmeInApp[1];
		du.inAppDugme = ge.DugmeInApp[2];

		// gauges
		string[] merila = { "Spavaca", "SobaIgra", "Dress", "Kuhinja", "Kupatilo" };
		// Gauges share the bottom buttons' x grid: index 3, Kuhinja, sits at x 1.1, y -3.3.
		TextMesh[] merilaTekst = merila.Select((m, i) => T("Energija" + m, dugmici.transform, -2.2f + i * 1.1f, -3.3f)).ToArray();
		// Each gauge has a Dobro and a Lose icon at the same spot.
		GameObject[][] ikonice = merila.Select((m, i) => new[] { O("Ikonica" + m + "Dobro", dugmici.transform, -2.2f + i * 1.1f, -3f), O("Ikonica" + m + "Lose", dugmici.transform, -2.2f + i * 1.1f, -3f) }).ToArray();
		Material[] cutof = merila.Select(m => new Material { name = "Cutoff" + m }).ToArray();
		ke.energijaSpavacaSobaText = merilaTekst[0]; ke.ikoniceSpavaca = ikonice[0]; ke.spavacaSobaCutof = cutof[0];
		ke.energijaSobazaIgranjeText = merilaTekst[1]; ke.ikoniceSobaZaIgru = ikonice[1]; ke.sobaZaIgruCutof = cutof[1];
		ke.energijaSobaDressText = merilaTekst[2]; ke.ikoniceDressUpSoba = ikonice[2]; ke.sobaZaDressCutof = cutof[2];
		ke.energijaKuhinjaText = merilaTekst[3]; ke.ikoniceKuhinja = ikonice[3]; ke.kuhinjaCutof = cutof[3];
		ke.energijaKupatiloText = merilaTekst[4]; ke.ikoniceKupatilo = ikonice[4]; ke.kupatiloCutof = cutof[4];
		// one point down every 10 s away from a room, one point up every 2 s in it
		ke.StepenSmanjivanjaEnergije = ke.StepenSmanjivanjaEnergijeSobaIgra = ke.StepenSmanjivanjaEnergijeSobaDress = ke.StepenSmanjivanjaEnergijeKuhinja = ke.StepenSmanjivanjaEnergijeKupatilo = 10;
		// The decrease step is 10 and the increase step 2 for all five rooms.
		ke.StepenPovecanjaEnergije = ke.StepenPovecanjaEnergijeSobaIgra = ke.StepenPovecanjaEnergijeSobaDress = ke.StepenPovecanjaEnergijeKuhinja = ke.StepenPovecanjaEnergijeKupatilo = 2;

		// screens over the HUD, each with a blocking back so taps don't reach the HUD behind
		GameObject Ekran(string ime)
		{
			// Screens start inactive at z -2. The blocker's local z of 1 puts it behind buttons
			// added at local z 0, and its 6 by 11 box covers the screen.
			GameObject e = O(ime, hud, 0, 0, -2, false);
			K("blokada" + ime, e.transform, 0, 0, 1, 6, 11);
			return e;
		}
		GameObject settings = Ekran("SettingsGlavniEkran");
		settingsEkran se = D<settingsEkran>(settings);
		// settings sits in the rooms' slot 5, so switching rooms closes it
		ge.SobeDugmiciEkrani[5] = settings;
		// The settings screen carries two scripts on the same object.
		settingsCeoEkran sce = D<settingsCeoEkran>(settings);
		string[] sDugmad = { "DuggmmeJezik", "DuggmmeHowToPlay", "DugmmeShareContact", "DugmmeCredits", "DugmmeMoreGames", "DugmmeHead", "RemoveAds" };
		// Three columns, 1.1 apart: i % 3 picks the column and i / 3 the row, so DugmmeHead (4)
		// lands at x 0, y 1.9 and RemoveAds (6) at x -1.1, y 0.8.
		for (int i = 0; i < sDugmad.Length; i++) K(sDugmad[i], settings.transform, -1.1f + (i % 3) * 1.1f, 3 - (i / 3) * 1.1f);
		se.SignInDugme = K("SignInGoogle", settings.transform, -1.1f, -1);
		se.SignOutDugme = K("SignOutGoogle", settings.transform, 1.1f, -1);
		K("DuugmmeClose", settings.transform, 2.2f, 4.5f);
		sce.CheckOn = O("CheckOn", settings.transform, 0, 2);
		sce.CheckOff = O("CheckOff", settings.transform, 0, 2);
		sce.kontrolaZvuka = zvuci;
		// 19 inactive flags spaced 0.25 from x -2.5 to 2.0.
		sce.IkoniceJezici = Niz("Zastava", settings.transform, 19, -2.5f, -3, false, 0.25f);
		sce.ImeJezika = T("ImeJezika", settings.transform, 0, -2.2f);
		sce.HudCamera = Hud;
		sce.ObicanFont = Normalan; sce.ObicanFontMaterijal = NormalanMat; sce.taiFont = ThaiFont; sce.taiMaterijal = ThaiMat;
		// The first ten labels go on settings and the eleventh, Rate, on the HUD; each is 0.25
		// below the previous one.
		TextMesh[] labele = new[] { "Naslov", "Jezik", "Head", "SignIn", "SignOut", "RemoveAds", "MoreGames", "Help", "Share", "Credits", "Rate" }
			.Select((n, i) => T("Labela" + n, i < 10 ? settings.transform : hud, -2, 4 - i * 0.25f)).ToArray();
		// One xmlParser on the Glavni object serves both ge.xml and the settings screen, and it
		// receives all eleven labels.
		ge.xml = sce.JezikSkripta = Lokalizacija<xmlParser>(gl, labele);

		GameObject help = Ekran("HowToPlay");
		D<howtoplayEkran>(help).HudCamera = Hud;
		string[] hDugmad = { "CetrvtiDeoPlayGames", "PetiDeoPlayGames", "PlayPiano", "HowToPlayDuugmmeClose" };
		for (int i = 0; i < hDugmad.Length; i++) K(hDugmad[i], help.transform, -1.1f + (i % 3) * 1.1f, 2 - (i / 3) * 1.1f);

		GameObject share = Ekran("ShareContact");
		shareContacrtEkran sh = D<shareContacrtEkran>(share);
		sh.ctrlZvuka = zvuci;
		sh.HudCamera = Hud;
		// Six buttons in two rows of three.
		string[] shDugmad = { "1FaceLike", "2FollowUs", "3Share", "4MailUS", "5RateUS", "ContactDuugmmeClose" };
		for (int i = 0; i < shDugmad.Length; i++) K(shDugmad[i], share.transform, -1.1f + (i % 3) * 1.1f, 2 - (i / 3) * 1.1f);
		// the rate label sits with the rate button
		labele[10].transform.parent = share.transform;

		GameObject credits = Ekran("Credits");
		D<creditsEkran>(credits).HudCamera = Hud;
		K("CreditsDuugmmeClose", credits.transform, 2.2f, 4.5f);

		GameObject mini = Ekran("MiniGames");
		miniGamesEkran mg = D<miniGamesEkran>(mini);
		mg.ctrlZvuka = zvuci;
		mg.HudCamera = Hud;
		mg.HolderSlider = O("HolderSlider", mini.transform, 0, 0.1f).transform;
		string[] igre = { "1Igra", "2Igra", "3Igra", "4Igra", "5Igra", "IksOks", "MasterMind", "LadyDog", "Panda", "MyTalkingElephant", "Pinokio", "Kuce" };
		for (int i = 0; i < igre.Length; i++) K(igre[i], mg.HolderSlider, -1.1f + (i % 3) * 1.1f, 3.5f - (i / 3) * 1.1f, -0.1f);
		K("MiniDuugmmeClose", mini.transform, 2.2f, 4.5f, -0.2f);
		GameObject strelice = O("DownloadStrelice", mini.transform);
		// Range(7, 5) picks LadyDog through Kuce. Each arrow is 0.3 right of and 0.3 above its
		// button, so LadyDog's is at x 0.3, y 1.6.
		D<downloadStrelice>(strelice).strelice = Enumerable.Range(7, 5).Select(i => O("Strelica" + igre[i], mg.HolderSlider, -1.1f + (i % 3) * 1.1f + 0.3f, 3.5f - (i / 3) * 1.1f + 0.3f)).ToArray();

		// An active placeholder that fills index 4 of kek.ekrani.
		GameObject bezEkrana = O("BezEkrana", hud);
		ge.RateEkran = Ekran("RateEkran");
		// 1 and 7 both open settings; the rate prompt sits at 6, so its back key (5) closes it
		kek.ekrani = new[] { settings, help, share, mini, bezEkrana, ge.RateEkran, settings, O("Ekran8", hud, 0, 0, 0, false), credits };
		kek.odgledaoVideo = Ekran("WatchedVideo");
		WatchedVideoDijalog wdd = D<WatchedVideoDijalog>(kek.odgledaoVideo);
		wdd.HUDCamera = Hud; wdd.pustiZvuk = zvuci;
		// Both video dialogs get a close button with the same name, "WatchVideoCloseDuggme".
		K("OKDuggme", kek.odgledaoVideo.transform, 0, -1);
		K("WatchVideoCloseDuggme", kek.odgledaoVideo.transform, 2.2f, 4.5f);
		ge.watchVideoEkarn = Ekran("WatchVideo");
		WatchVideoDijalog wvd = D<WatchVideoDijalog>(ge.watchVideoEkarn);
		wvd.HUDCamera = Hud; wvd.pustiZvuk = zvuci;
		K("WatchDuggme", ge.watchVideoEkarn.transform, 0, -1);
		K("WatchVideoCloseDuggme", ge.watchVideoEkarn.transform, 2.2f, 4.5f);

		rateEkran re = D<rateEkran>(ge.RateEkran);
		re.pustiZvuk = zvuci; re.HUDCamera = Hud;
		// These three names lack "Dug", so the buttons have no click clips.
		foreach (var (n, i) in new[] { ("Sad", 0), ("Normal", 1), ("Happy", 2) }) K(n, ge.RateEkran.transform, -1.1f + i * 1.1f, 0);
		// The second rate screen is its own HUD screen, not a child of RateEkran.
		re.EkranRate2 = Ekran("Rate2Ekran");
		rate2Ekran r2 = D<rate2Ekran>(re.EkranRate2);
		r2.pustiZvuk = zvuci; r2.HUDCamera = Hud;
		K("Yes", re.EkranRate2.transform, -1.1f, 0);
		K("No", re.EkranRate2.transform, 1.1f, 0);

		ge.tryTheseEkran = Ekran("TryThese");
		K("TryThesePosleTutorijala", ge.tryTheseEkran.transform, 0, 0);
	}

	// ---- mini-game scenes: pause menu and end screen ------------------------------------------

	static GameObject Pauza(GameObject hud, bool jump = false)
	{
		// The pause screen sits at the scene root, not under the HUD, and starts inactive.
		GameObject p = O("PauzaEkran", null, 0, 0, -2, false);
		// The jump variant has no Crno child.
		if (jump) D<PauzaJump>(p).HUD = hud;
		else
		{
			PauseScript ps = D<PauseScript>(p);
			ps.HUD = hud;
			ps.Crno = O("Crno", p.transform, 0, 0, 0, false);
		}
		K("Resume", p.transform, 0, 1);
		K("Restart", p.transform, 0, 0);
		K("Quit", p.transform, 0, -1);
		return p;
	}

	/// <summary>
	/// KojaIgrica is the callers' own numbering, not the scene index: Cat vs. Dog in scene 4 passes
	/// 2.
	/// </summary>
	static GameObject Kraj(int igrica, string ime)
	{
		GameObject k = O("KrajEkran", null, 0, 0, -2, false);
		KrajIgrice ki = D<KrajIgrice>(k);
		ki.KojaIgrica = igrica;
		ki.imeIgre = ime;
		ki.Crno = O("CrnoKraj", k.transform, 0, 0, 0, false);
		K("LeaderBoardSve", k.transform, 0, 1);
		K("Restart", k.transform, 0, 0);
		K("Quit", k.transform, 0, -1);
		return k;
	}

	/// <summary>
	/// For n = 8, i = 2 gives (0.25, 0.75, 0.5); i stops at n - 1, so red stays below 1.
	/// </summary>
	static Color[] Boje(int n) { return Enumerable.Range(0, n).Select(i => new Color(i / (float)n, 1 - i / (float)n, 0.5f)).ToArray(); }

	// ---- 4: Cat vs. Dog ------------------------------------------------------------------------

	static void CatVsDog()
	{
		// Unlike the intro and the main scene, the mini-games get no ScreenShot object.
		Kamere();
		GameObject kon = O("Kontrola", null, 0, 0, 0, false);
		KontrolaWatchOut kw = D<KontrolaWatchOut>(kon);
		GameObject hud = O("HUDIgrice");
		K("PauzaDugme", hud.transform, 2.2f, 4.5f);
		kw.HUD = hud;
		// The counter starts at "0".
		kw.Brojka = T("Brojka", hud.transform, 0, 4.5f, "0");
		kw.GameOver = Zvuk(kon, 1);
		kw.Jump = Zvuk(kon, 0.3f);
		SpriteRenderer Sprajt(string ime, float y) { return D<SpriteRenderer>(O(ime, null, 0, y, 2)); }
		kw.Belo = Sprajt("Belo", 2); kw.Sivo = Sprajt("Sivo", 1); kw.Belo2 = Sprajt("Belo2", -3); kw.Sivo2 = Sprajt("Sivo2", -4);
		kw.PrvaPozadina = O("PrvaPozadina", null, 0, 0, 3);
		kw.DrugaPozadina = O("DrugaPozadina", null, 0, 0, 3, false);
		kw.Boje = Boje(8);
		// Both sides sit at (0, -1.5); the figures are offset by ±2.55 inside them.
		kw.Levo = O("Levo", null, 0, -1.5f).transform;
		kw.Desno = O("Desno", null, 0, -1.5f).transform;
		// figures: 0 left big, 1 left small, 2 right big, 3 right small
		kw.Delovi = new[] { ("LevoVeliki", kw.Levo, -2.55f), ("LevoMali", kw.Levo, -2.55f), ("DesnoVeliki", kw.Desno, 2.55f), ("DesnoMali", kw.Desno, 2.55f) }.Select(f =>
		{
			float v = f.Item1.Contains("Veliki") ? 1f : 0.6f;
			GameObject g = K(f.Item1, f.Item2, f.Item3, 0, 0, v, v, false);
			g.GetComponent<Collider>().isTrigger = true;
			// A 1.2 s jump clip that rises 3 units and carries the "Hop" event.
			D<Animation>(g).DodajKlip("Skok", new AnimationClip { length = 1.2f, Pomeraj = new Vector3(0, 3, 0), Dogadjaj = "Hop" });
			D<ZavrshioSkok>(g);
			// Only the small figures (size 0.6) get TriggerMali.
			if (v < 1)
			{
				TriggerMali tm = D<TriggerMali>(g);
				tm.Sprajt = O("Sprajt" + f.Item1, g.transform);
				// the hit effect beside the figure, not under it: the figure hides on the hit
				tm.Efekat = O("Efekat" + f.Item1, f.Item2, f.Item3, 0, 0, false);
			}
			return g;
		}).ToArray();
		// Two trigger walls at x -6 and 6, each with SkriptaOpet.
		foreach (float x in new[] { -6f, 6f }) { GameObject z = K("Zid" + x, null, x, -1.5f, 0, 0.5f, 4); z.GetComponent<Collider>().isTrigger = true; D<SkriptaOpet>(z); }
		GameObject efekat = O("PustiEfekat");
		D<PustiEfekat>(efekat);
		O("EfekatSmrti", efekat.transform, 0, 0, 0, false);

		kw.PauzaEkran = Pauza(hud);
		kw.KrajEkran = Kraj(2, "WatchOut");
		kw.ScoreText = T("ScoreText", kw.KrajEkran.transform, 0, 2);
		kw.HighscoreText = T("HighscoreText", kw.KrajEkran.transform, 0, 2.5f);

		GameObject obj = O("Objasnjenje");
		ObjasnjenjeWatch ow = D<ObjasnjenjeWatch>(obj);
		// the tutorial panels lie behind the pause and end screens
		ow.Sredina = K("ObjasnjenjeSredina", obj.transform, 0, 0, -1, 6, 8);
		ow.Levo = K("ObjasnjenjeLevo", obj.transform, 0, 0, -1, 6, 8, false);
		ow.Desno = K("ObjasnjenjeDesno", obj.transform, 0, 0, -1, 6, 8, false);
		ow.Tap = K("ObjasnjenjeTap", obj.transform, 0, 0, -1, 6, 8, false);
		// Both fields refer to the same inactive Kontrola object.
		ow.Kontrola = ow.kontrola = kon;
		// Eight texts at x -2 from y 4 down to 2.6.
		Lokalizacija<XMLWatchOut>(O("LokalizacijaWatch"), Tekstovi(hud.transform, "TekstWatch", 8, -2, 4));
	}

	// ---- 2, 3, 5, 6, 7, 8: the parts this code has for them ------------------------------------

	static void MiniIgra(int n)
	{
		// Every case gets the cameras and the HUD with its pause button; an index with no case
		// gets nothing more.
		Kamere();
		GameObject hud = O("HUDIgrice");
		K("PauzaDugme", hud.transform, 2.2f, 4.5f);
		switch (n)
		{
			case 2:
				// Only case 6 keeps the pause screen that Pauza returns.
				Pauza(hud);
				Kraj(0, "Flappy");
				GameObject zv = O("ZvuciIgrice");
				// Four sounds, of which only index 3 loops.
				D<ZvuciSkripta>(zv).Zvuci = Enumerable.Range(0, 4).Select(i => Zvuk(zv, 1, i == 3)).ToArray();
				break;
			case 3:
				Pauza(hud);
				Kraj(1, "FoodDrop");
				break;
			case 5:
				Pauza(hud);
				Kraj(3, "CatSpikes");
				// This relies on Kamere having just set Glavna to this scene's main camera.
				menjanjePozadineKamere mk = D<menjanjePozadineKamere>(Glavna.gameObject);
				mk.kamera = Glavna;
				mk.boja = Boje(25);
				GameObject pr = O("Prepreke");
				// The obstacles' script gets the same 25-colour array as the camera script.
				D<menjanjePozadinePrepreka>(pr).boja = mk.boja;
				string[] tagovi = { "prepreka", "gore", "dole", "ostaleprepreke" };
				// Four obstacles at x -1.5 to 1.5, each with its own tag.
				for (int i = 0; i < tagovi.Length; i++) { GameObject p = O("Prepreka" + i, pr.transform, -1.5f + i, 0); p.tag = tagovi[i]; D<MeshRenderer>(p); }
				Lokalizacija<XMLSpikes>(O("LokalizacijaSpikes"), Tekstovi(hud.transform, "TekstSpikes", 6, -2, 4));
				break;
			case 6:
				GameObject pauza = Pauza(hud, true);
				D<Pudla>(O("kobeGlavni")).PauzaMeni = pauza;
				GameObject poz = O("Pozadina");
				D<PozadinaJump>(poz).VisinaDela = 10;
				// Three 10-unit pieces at y -10, 0 and 10, matching VisinaDela of 10.
				for (int i = 0; i < 3; i++) { GameObject deo = O("PozadinskiDeo" + i, poz.transform, 0, -10 + i * 10, 5); D<SpriteRenderer>(deo).velicina = new Vector3(6, 10, 1); D<PozadinskiDelovi>(deo); }
				Kraj(4, "Jump");
				Lokalizacija<XMLJump>(O("LokalizacijaJump"), Tekstovi(hud.transform, "TekstJump", 8, -2, 4));
				break;
			case 7:
				Pauza(hud);
				Kraj(5, "MasterMind");
				// 28 texts from y 4 down to -1.4.
				Lokalizacija<XMLMastermind>(O("LokalizacijaMastermind"), Tekstovi(hud.transform, "TekstMastermind", 28, -2, 4));
				Lokalizacija<XMLMastermind2>(O("LokalizacijaMastermind2"), Tekstovi(hud.transform, "TekstMastermind2_", 5, 0, 4));
				break;
			case 8:
				GlavnaSve gs = D<GlavnaSve>(O("GLAVNI"));
				// All three screens start inactive under the HUD.
				gs.Ekrani = new[] { O("StatsEkran", hud.transform, 0, 0, 0, false), O("IgraEkran", hud.transform, 0, 0, 0, false), O("ThemesEkran", hud.transform, 0, 0, 0, false) };
				GamePlay gp = D<GamePlay>(O("GamePlay"));
				gp.Manager = O("Manager", null, 0, 0, 0, false);
				K("Stats", hud.transform, -1.1f, -4.5f);
				K("Themes", hud.transform, 1.1f, -4.5f);
				Lokalizacija<IksOksXML>(O("LokalizacijaIksOks"), Tekstovi(hud.transform, "TekstIksOks", 9, -2, 4));
				break;
		}
	}
}
