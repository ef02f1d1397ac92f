/*
 * Runs the main pet screen. It shows one room at a time by switching parallel arrays of
 * backgrounds, button panels and state objects. A first-run tutorial runs until the "tutorijal"
 * PlayerPrefs key exists. Taps are handled by raycasting from the HUD camera on press and on
 * release. An action runs only when both hits name the same collider, and that name picks the
 * action. Many actions go through short coroutines that delay a room change, animation or popup.
 * State is shared through PlayerPrefs keys, static flags on KontrolaMacke and private fields such
 * as Svetlo, prethodnaSoba and the tutorial-step booleans. A music mode chains songs through a
 * coroutine and alternates two dance animation values, and a record toggle drives Everyplay
 * capture while blinking a camera icon.
 */
using System.Collections;
using System.Xml;
using ArabicSupport;
using UnityEngine;

public class glavniEkran : MonoBehaviour
{
	public GameObject tryTheseEkran;

	public GameObject celaMacka;

	public xmlParser xml;

	public ZvuciSve kontrolaZvuka;

	public GameObject splash;

	public Animator MackaAnim;

	public GameObject watchVideoEkarn;

	/// <summary>
	/// Three gift objects: PoklonceCol shows one of them at random, and PrekiniPaPustiAnim hides
	/// all three.
	/// </summary>
	public GameObject[] Pokloni;

	/// <summary>
	/// Two-state lamp indicator: element 0 is active while the room is lit, element 1 while Svetlo
	/// is true and the ambient light is Tamna.
	/// </summary>
	public GameObject[] SijalicaOnOFF;

	public GameObject PetMe;

	public GameObject RateEkran;

	public GameObject OblacicGladnaMacka;

	public GameObject Poljubac;

	/// <summary>
	/// Tutorial pointer objects; ProveriTutorijal uses indexes 0 to 5 and hides them all before
	/// each step.
	/// </summary>
	public GameObject[] rukaPokazivac;

	public GameObject dugmeSkipTutorijal;

	public GameObject poklonKutija;

	public GameObject DressUpEkran;

	public Transform MackaCela;

	public GameObject SpavanjeGame;

	public KontrolaMacke SkriptaMacka;

	/// <summary>
	/// Indexed by room number (0 to 4, 6 and 7 are used). UkljuciSobu loops over this array's
	/// length and indexes AktivnaStanja and SobeDugmiciEkrani with the same index, so those two
	/// must be at least as long.
	/// </summary>
	public GameObject[] SobePozadine;

	public GameObject[] SobeDugmiciEkrani;

	public GameObject[] AktivnaStanja;

	/// <summary>
	/// Bottom row of room buttons. Awake and UkljuciSobu index DugmiciDoleIznad and DugmiciDesno
	/// with this array's loop index, so both need at least as many elements as this one.
	/// </summary>
	public GameObject[] DugmiciDole;

	/// <summary>
	/// Highlight layer over the bottom buttons; UkljuciSobu leaves only the current room's element
	/// active.
	/// </summary>
	public GameObject[] DugmiciDoleIznad;

	/// <summary>
	/// Left column buttons; PodesiDugmice moves element 10 separately, so at least 11 elements are
	/// required.
	/// </summary>
	public GameObject[] DugmiciLevo;

	/// <summary>
	/// Right column buttons; elements 2 and 4 are the recording buttons and stay hidden when
	/// kamcorde is false.
	/// </summary>
	public GameObject[] DugmiciDesno;

	/// <summary>
	/// Tutorial bubbles, addressed by fixed indexes from 0 to 14 across the class.
	/// </summary>
	public GameObject[] SobeTutorijali;

	public GameObject zvezdicePotion;

	private int trenutnaSoba;

	/// <summary>
	/// Room to return to from settings, music, piano and close actions; only the bottom room
	/// buttons, the bedroom restore and KrajTutorijala set it, so it never holds 6 or 7.
	/// </summary>
	private int prethodnaSoba;

	/// <summary>
	/// True while the bedroom is darkened (ambient Tamna, lamp element 1). DugmeSpavanje toggles
	/// it, and UkljuciSobu clears it for rooms other than 1 and 6, as does KrajTutorijala.
	/// </summary>
	private bool Svetlo;

	public Camera HudCamera;

	public Color Tamna;

	private bool snima;

	public GameObject ikonicaKamera;

	private float time;

	/// <summary>
	/// Tutorial step flags: each one is set the first time a room's step is shown, so the next
	/// visit to the same room shows the following step.
	/// </summary>
	private bool nijeTutorijal;

	private bool kupatiloTutorijal;

	private bool kuhinjaTutorijal;

	private bool dressUpTutorijal;

	private bool prvaSobaTutorijal;

	private bool spavacasobaTutorijal;

	private bool aktivantutorijal;

	/// <summary>
	/// Set when the second bedroom step is reached; the next UkljuciSobu call then finishes the
	/// tutorial.
	/// </summary>
	private bool krajTutorijala;

	/// <summary>
	/// Collider name hit on mouse-down, or empty when nothing was hit; it is compared with the
	/// release hit so a tap counts only when both land on the same object.
	/// </summary>
	private string rez = string.Empty;

	public Transform StrelicaPadajuci;

	public Animator PadajuciAnim;

	/// <summary>
	/// Music dropdown state, mirrored to the Animator bool "JesteGore" and to the sign of the
	/// arrow's y scale (+2 when true, -2 when false).
	/// </summary>
	private bool MeniCarolsGore = true;

	public TextMesh ImePesme;

	public AudioSource[] Pesmica;

	/// <summary>
	/// Index of the song playing, into Pesmica and brojkeZaPesme; -1 means none, which forces
	/// PustiPesmu to start the requested song.
	/// </summary>
	private int trenutnaPesma = -1;

	/// <summary>
	/// Child-node positions inside the localization XML root for the six song titles, read by
	/// PustiPesmu.
	/// </summary>
	private int[] brojkeZaPesme = new int[6]
	{
		51,
		52,
		53,
		54,
		55,
		60
	};

	/// <summary>
	/// Captions for shared recordings; one is picked uniformly when the language is "Engleski".
	/// </summary>
	private string[] NaziviKlipova = new string[5] { "This is one cute little kitty cat! #virtual pet #kitty_cat #talking_cat", "My Talking Kitty - awesome talking game! #virtual pet #kitty_cat #talking_cat ", "I LOVE this cute kitty cat! She's got some awesome moves! #virtual pet #kitty_cat #talking_cat ", "Playing with this cute kitty is awesome! #virtual pet #kitty_cat #talking_cat", "My Talking Kitty Cat - a virtual pet for the whole family! #virtual pet #kitty_cat #talking_cat " };

	/// <summary>
	/// 0 or 1, chosen in IGRAJMO; it decides which of the two dance values starts and the order in
	/// which Igraj alternates them.
	/// </summary>
	private int randPesme;

	private bool kamcorde;

	/// <summary>
	/// Static, so it outlives this component; Start restarts the icon blink when a recording is
	/// still running.
	/// </summary>
	public static bool DaLiSnimaKamkorde = false;

	public GameObject[] naocare;

	public Material Odelo;

	/// <summary>
	/// Set when the cat wakes with enough energy; the next light-on tap in DugmeSpavanje plays
	/// animation 6 once and clears it.
	/// </summary>
	private bool vracaSeSaSpavanja;

	private bool DaLiSpavaMacka;

	public GameObject[] DugmeInApp;

	/// <summary>
	/// Flip-flop that Igraj toggles on each call to alternate between the values 100 and 101.
	/// </summary>
	private bool kojaAnimPesme;

	/// <summary>
	/// Once the tutorial is done, lays out the buttons. Otherwise it hides the whole bottom row, so
	/// that ProveriTutorijal can reveal one button per step.
	/// </summary>
	private void Awake()
	{
		if (PlayerPrefs.HasKey("tutorijal"))
		{
			PodesiDugmice();
			return;
		}
		for (int i = 0; i < DugmiciDole.Length; i++)
		{
			DugmiciDole[i].SetActive(false);
			DugmiciDoleIznad[i].SetActive(false);
		}
	}

	/// <summary>
	/// Hides every purchase button. OnEnable calls it whenever the "KupljenInApp" key exists.
	/// </summary>
	public void KupljenInApp()
	{
		for (int i = 0; i < DugmeInApp.Length; i++)
		{
			DugmeInApp[i].SetActive(false);
		}
	}

	/// <summary>
	/// The rating screen appears only while "upaliorejt" is unset and "rate" equals 4. Saved
	/// glasses and outfit are applied on every start.
	/// </summary>
	private void Start()
	{
		if (!PlayerPrefs.HasKey("upaliorejt"))
		{
			PodesiRate();
		}
		if (PlayerPrefs.HasKey("tutorijal"))
		{
			SkriptaMacka.PodesiDaLiJePrljava();
		}
		if (DaLiSnimaKamkorde)
		{
			StartCoroutine("MenjajBoje");
		}
		// Shows room 0 at once when the static flag on kontrolaEkrana is set.
		if (kontrolaEkrana.izIgrica)
		{
			UkljuciSobu(0);
		}
		// GetInt returns 0 for a missing key, so glasses element 0 is activated even when nothing
		// was saved.
		int kojeNaocare = PlayerPrefs.GetInt("naocare");
		if (kojeNaocare >= 0)
		{
			naocare[kojeNaocare].SetActive(true);
		}
		int kojeOdelo = PlayerPrefs.GetInt("odelo");
		// Loads "Odela/Textura" plus the index, for example "Odela/Textura3". A missing or
		// non-texture asset gives null through the as-cast.
		Odelo.mainTexture = Resources.Load("Odela/Textura" + kojeOdelo) as Texture;
	}

	private void PodesiRate()
	{
		if (PlayerPrefs.GetInt("rate") == 4)
		{
			RateEkran.SetActive(true);
		}
	}

	/// <summary>
	/// Spreads the buttons over five equal columns inside a centred square, or across the full
	/// width in portrait. Bottom button i goes to column i, the left buttons to column 0 and the
	/// right buttons to column 4. Only x changes; y and z keep their scene values.
	/// </summary>
	public void PodesiDugmice()
	{
		float levo;
		float desno;
		if (Screen.width > Screen.height)
		{
			// Landscape uses a square of screen height. For 1920x1080 the integer maths gives
			// screen x 960-540=420 to 960+540=1500, which is then converted to world x through the
			// HUD camera.
			levo = HudCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 - Screen.height / 2, 0f, 0f)).x;
			desno = HudCamera.ScreenToWorldPoint(new Vector3(Screen.width / 2 + Screen.height / 2, 0f, 0f)).x;
		}
		else
		{
			levo = HudCamera.ScreenToWorldPoint(new Vector3(0f, 0f, 0f)).x;
			desno = HudCamera.ScreenToWorldPoint(new Vector3(Screen.width, 0f, 0f)).x;
		}
		// Column width in world units. Centres lie at levo + w/2 + i*w, so with w = 2 column 0 is
		// at levo+1 and column 4 at levo+9.
		float sirinaKolone = (desno - levo) / 5f;
		for (int i = 0; i < DugmiciDole.Length; i++)
		{
			DugmiciDole[i].transform.position = new Vector3(levo + sirinaKolone / 2f + i * sirinaKolone, DugmiciDole[i].transform.position.y, DugmiciDole[i].transform.position.z);
			DugmiciDoleIznad[i].transform.position = new Vector3(levo + sirinaKolone / 2f + i * sirinaKolone, DugmiciDoleIznad[i].transform.position.y, DugmiciDoleIznad[i].transform.position.z);
		}
		for (int i = 0; i < DugmiciLevo.Length; i++)
		{
			DugmiciLevo[i].transform.position = new Vector3(levo + sirinaKolone / 2f, DugmiciLevo[i].transform.position.y, DugmiciLevo[i].transform.position.z);
		}
		// Left element 10 sits just past the first column, 0.5 world units beyond its right edge.
		DugmiciLevo[10].transform.position = new Vector3(levo + sirinaKolone + 0.5f, DugmiciLevo[10].transform.position.y, DugmiciLevo[10].transform.position.z);
		for (int i = 0; i < DugmiciDesno.Length; i++)
		{
			DugmiciDesno[i].transform.position = new Vector3(levo + sirinaKolone / 2f + 4f * sirinaKolone, DugmiciDesno[i].transform.position.y, DugmiciDesno[i].transform.position.z);
		}
		// Right element 4 is pulled 1 world unit left of the right column.
		DugmiciDesno[4].transform.position = new Vector3(levo + sirinaKolone / 2f + 4f * sirinaKolone - 1f, DugmiciDesno[4].transform.position.y, DugmiciDesno[4].transform.position.z);
		// Records support in kamcorde, which UkljuciSobu and KrajTutorijala check later to keep
		// the recording buttons hidden.
		if (Everyplay.IsSupported() && Everyplay.IsRecordingSupported())
		{
			kamcorde = true;
			DugmiciDesno[2].SetActive(true);
			DugmiciDesno[4].SetActive(true);
		}
		else
		{
			kamcorde = false;
			DugmiciDesno[2].SetActive(false);
			DugmiciDesno[4].SetActive(false);
		}
	}

	private void OnEnable()
	{
		if (PlayerPrefs.HasKey("KupljenInApp"))
		{
			KupljenInApp();
		}
	}

	/// <summary>
	/// Called with the saved bedroom energy. If the cat was left sleeping ("OstavljenDaSpava" ==
	/// "da"), it reopens the bedroom in the dark. Below 100 the cat keeps sleeping: clicks are
	/// disabled, animation 42 plays, loop 12 runs and the ZZZ coroutine starts. At 100 or more it
	/// is awake with idle animation 1, but the room stays dark, and vracaSeSaSpavanja makes the
	/// next light-on tap play animation 6. The splash is hidden 0.5 s later in every case.
	/// </summary>
	public void EnergijaSpavacaSobaNaPocetku(int energijaSpavacaSoba)
	{
		Debug.Log("************ SAD PODESI *************" + PlayerPrefs.GetString("OstavljenDaSpava") + "  ## " + energijaSpavacaSoba);
		if (PlayerPrefs.GetString("OstavljenDaSpava") == "da")
		{
			splash.SetActive(true);
			// UkljuciSobu runs before Svetlo is set, so it sees the earlier value; the lines below
			// then force the dark state.
			UkljuciSobu(1);
			prethodnaSoba = 1;
			if (energijaSpavacaSoba < 100)
			{
				SkriptaMacka.OnemoguciKlik();
				SkriptaMacka.PremiumAnimacije(42);
				Svetlo = true;
				KontrolaMacke.DaliSpava = true;
				StartCoroutine("UpaliZZZ");
				kontrolaZvuka.PustiLoop(12);
				RenderSettings.ambientLight = Tamna;
				SijalicaOnOFF[0].SetActive(false);
				SijalicaOnOFF[1].SetActive(true);
				vracaSeSaSpavanja = false;
				Debug.Log(" +++++ PALIM SPAVANJE ");
			}
			else
			{
				Svetlo = true;
				KontrolaMacke.DaliSpava = false;
				StopCoroutine("UpaliZZZ");
				SkriptaMacka.OmoguciKlik();
				SpavanjeGame.SetActive(false);
				RenderSettings.ambientLight = Tamna;
				SobeTutorijali[9].SetActive(false);
				SijalicaOnOFF[0].SetActive(false);
				SijalicaOnOFF[1].SetActive(true);
				kontrolaZvuka.ZaustaviLoop(12);
				splash.SetActive(false);
				vracaSeSaSpavanja = true;
				Debug.Log(" +++++ PALIM IDLE ANIM ");
				SkriptaMacka.PremiumAnimacije(1);
			}
		}
		else
		{
			UkljuciSobu(0);
		}
		StartCoroutine("UgasiSplash");
	}

	/// <summary>
	/// Hides the splash after 0.5 s.
	/// </summary>
	private IEnumerator UgasiSplash()
	{
		yield return new WaitForSeconds(0.5f);
		splash.SetActive(false);
	}

	/// <summary>
	/// Escape leaves settings, music or piano for prethodnaSoba. On mouse-down it stores the hit
	/// name and animates that button. On mouse-up it dispatches by collider name, but only when the
	/// release hits the same object and the dress-up screen is not active.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (KontrolaMacke.AktivanSettingsEkran)
			{
				UkljuciSobu(prethodnaSoba);
			}
			else if (KontrolaMacke.MuzickaSoba)
			{
				// Music mode also stops the song chain and the dance before switching rooms.
				UgasiCarols();
				UkljuciSobu(prethodnaSoba);
			}
			else if (KontrolaMacke.klavirSoba)
			{
				KontrolaMacke.klavirSoba = false;
				UkljuciSobu(prethodnaSoba);
			}
		}
		if (Input.GetMouseButtonDown(0))
		{
			rez = RaycastFunct(Input.mousePosition);
			if (rez != string.Empty && !DressUpEkran.activeInHierarchy)
			{
				AnimateButton(GameObject.Find(rez), 1);
			}
			// Returning here means a release reported in the same frame as the press is not
			// handled until a later frame.
			return;
		}
		if (Input.GetMouseButtonUp(0))
		{
			if (rez != string.Empty && !DressUpEkran.activeInHierarchy)
			{
				string rez2 = RaycastFunct(Input.mousePosition);
				if (rez == rez2)
				{
					// Each room button plays click sound 0, switches room and stores it as
					// prethodnaSoba. Outside the tutorial, kitchen and bathroom also write marker
					// keys.
					if (rez2 == "DugmeSobaIgra")
					{
						kontrolaZvuka.ZaustaviZvuk();
						kontrolaZvuka.PustiZvuk(0);
						UkljuciSobu(0);
						prethodnaSoba = 0;
					}
					else if (rez2 == "DugmeSpavacaSoba")
					{
						kontrolaZvuka.ZaustaviZvuk();
						kontrolaZvuka.PustiZvuk(0);
						UkljuciSobu(1);
						prethodnaSoba = 1;
					}
					else if (rez2 == "DugmeDressUp")
					{
						kontrolaZvuka.ZaustaviZvuk();
						kontrolaZvuka.PustiZvuk(0);
						UkljuciSobu(2);
						prethodnaSoba = 2;
					}
					else if (rez2 == "DugmeKuhinja")
					{
						kontrolaZvuka.ZaustaviZvuk();
						kontrolaZvuka.PustiZvuk(0);
						UkljuciSobu(3);
						prethodnaSoba = 3;
						if (!aktivantutorijal)
						{
							PlayerPrefs.SetString("KuhinjaDugme", "sadsa");
						}
					}
					else if (rez2 == "DugmeKupatilo")
					{
						kontrolaZvuka.ZaustaviZvuk();
						kontrolaZvuka.PustiZvuk(0);
						UkljuciSobu(4);
						prethodnaSoba = 4;
						if (!aktivantutorijal)
						{
							PlayerPrefs.SetString("KupatiloDugme", "sadsa");
						}
					}
					else if (rez2 == "DugmeKlavirSoba")
					{
						kontrolaZvuka.ZaustaviZvuk();
						// Piano, music and more-games open only when DaliHoceDaSeIgra is set;
						// otherwise animation 13 plays instead. When allowed, the switch happens
						// 0.4 s later in upalisakasnjenjem.
						if (KontrolaMacke.DaliHoceDaSeIgra)
						{
							kontrolaZvuka.PustiZvuk(0);
							StartCoroutine(upalisakasnjenjem(rez2));
						}
						else
						{
							SkriptaMacka.PremiumAnimacije(13);
						}
					}
					else if (rez2 == "DugmeBackSviranje")
					{
						kontrolaZvuka.PustiZvuk(0);
						StartCoroutine(upalisakasnjenjem(rez2));
					}
					else if (rez2 == "PlayMusicDugme")
					{
						SkriptaMacka.PremiumAnimacije(1);
						kontrolaZvuka.ZaustaviZvuk();
						if (KontrolaMacke.DaliHoceDaSeIgra)
						{
							kontrolaZvuka.PustiZvuk(0);
							StartCoroutine(upalisakasnjenjem(rez2));
						}
						else
						{
							SkriptaMacka.PremiumAnimacije(13);
						}
					}
					else if (rez2 == "DugmeBackCarols")
					{
						kontrolaZvuka.PustiZvuk(0);
						StartCoroutine(upalisakasnjenjem(rez2));
					}
					else if (rez2 == "ColCarrols")
					{
						// Tapping the dropdown header or the active-song button toggles the
						// dropdown between open and closed.
						if (MeniCarolsGore)
						{
							MeniCarolsGore = false;
							PadajuciAnim.SetBool("JesteGore", false);
							StrelicaPadajuci.localScale = new Vector3(2f, -2f, 2f);
						}
						else
						{
							MeniCarolsGore = true;
							PadajuciAnim.SetBool("JesteGore", true);
							StrelicaPadajuci.localScale = new Vector3(2f, 2f, 2f);
						}
					}
					else if (rez2 == "DugggmePesmaAktivna")
					{
						kontrolaZvuka.PustiZvuk(0);
						if (MeniCarolsGore)
						{
							MeniCarolsGore = false;
							PadajuciAnim.SetBool("JesteGore", false);
							StrelicaPadajuci.localScale = new Vector3(2f, -2f, 2f);
						}
						else
						{
							MeniCarolsGore = true;
							PadajuciAnim.SetBool("JesteGore", true);
							StrelicaPadajuci.localScale = new Vector3(2f, 2f, 2f);
						}
					}
					else if (rez2 == "DugmePesma1")
					{
						// Song buttons 1 to 6 map to indexes 0 to 5.
						kontrolaZvuka.PustiZvuk(0);
						PustiPesmu(0, "dsad");
					}
					else if (rez2 == "DugmePesma2")
					{
						kontrolaZvuka.PustiZvuk(0);
						PustiPesmu(1, "dsad");
					}
					else if (rez2 == "DugmePesma3")
					{
						kontrolaZvuka.PustiZvuk(0);
						PustiPesmu(2, "dsad");
					}
					else if (rez2 == "DugmePesma4")
					{
						kontrolaZvuka.PustiZvuk(0);
						PustiPesmu(3, "dsad");
					}
					else if (rez2 == "DugmePesma5")
					{
						kontrolaZvuka.PustiZvuk(0);
						PustiPesmu(4, "dsad");
					}
					else if (rez2 == "DugmePesma6")
					{
						kontrolaZvuka.PustiZvuk(0);
						PustiPesmu(5, "dsad");
					}
					else if (rez2 == "TryThesePosleTutorijala")
					{
						kontrolaZvuka.PustiZvuk(0);
						tryTheseEkran.SetActive(false);
					}
					else if (rez2 == "KovcegDuggme")
					{
						kontrolaZvuka.PustiZvuk(0);
						Debug.Log("Kovceg Dugme");
						watchVideoEkarn.SetActive(true);
					}
					else if (rez2 == "DugmePotion")
					{
						kontrolaZvuka.PustiZvuk(0);
						Debug.Log("DugmePotion");
						// Uses one potion only when the stored count is above zero. Helper objects
						// are notified by name only if each one exists in the scene.
						int broj = PlayerPrefs.GetInt("kolicinaPotoins");
						if (broj > 0)
						{
							broj--;
							PlayerPrefs.SetInt("kolicinaPotoins", broj);
							Debug.Log("DugmePotion " + broj);
							if (GameObject.Find("Dugmici") != null)
							{
								GameObject.Find("Dugmici").SendMessage("PopioPotionSpavacaSoba");
							}
							if (GameObject.Find("Komunikacija") != null)
							{
								GameObject.Find("Komunikacija").SendMessage("FlurryDogadjaj", "Popoio Potion");
							}
							if (GameObject.Find("SpavanjeRoom") != null)
							{
								GameObject.Find("SpavanjeRoom").SendMessage("PodesiBrojPotiona");
							}
							zvezdicePotion.SetActive(true);
							kontrolaZvuka.PustiZvuk(33);
						}
					}
					else if (rez2 == "DugmeSpavanje")
					{
						// Svetlo true means the room is dark, so this tap turns the light on.
						// During the tutorial the tutorial ends here. Otherwise the wake animation
						// is chosen in order: energy under 100 with no "Muve" object gives 8 with
						// sound 32, a pending wake gives 6, and anything else gives 1.
						if (Svetlo)
						{
							if (aktivantutorijal)
							{
								PlayerPrefs.SetString("tutorijal", "sadsadasdsad");
								KrajTutorijala();
							}
							else
							{
								Svetlo = false;
								KontrolaMacke.DaliSpava = false;
								kontrolaZvuka.ZaustaviLoop(12);
								StopCoroutine("UpaliZZZ");
								SkriptaMacka.OmoguciKlik();
								SpavanjeGame.SetActive(false);
								RenderSettings.ambientLight = Color.white;
								int energija = PlayerPrefs.GetInt("EnergijaSpavacaSoba");
								Debug.Log("*******ENERGIJA JE  ***** " + energija + "  a vraca se sa spavanja je  " + vracaSeSaSpavanja);
								if (energija < 100 && GameObject.Find("Muve") == null)
								{
									SkriptaMacka.PremiumAnimacije(8);
									kontrolaZvuka.PustiZvuk(32);
								}
								else if (vracaSeSaSpavanja)
								{
									vracaSeSaSpavanja = false;
									SkriptaMacka.PremiumAnimacije(6);
								}
								else
								{
									SkriptaMacka.PremiumAnimacije(1);
								}
								SobeTutorijali[13].SetActive(false);
							}
							kontrolaZvuka.PustiZvuk(17);
							SijalicaOnOFF[0].SetActive(true);
							SijalicaOnOFF[1].SetActive(false);
							DaLiSpavaMacka = false;
						}
						else if (!KontrolaMacke.DaLiHoceDaSpava || GameObject.Find("Muve") != null)
						{
							SobeTutorijali[13].SetActive(false);
							if (KontrolaMacke.GladnaMacka)
							{
								Debug.Log("Ako nece da spava a gladna je " + Svetlo);
								SkriptaMacka.PremiumAnimacije(14);
								if (PlayerPrefs.HasKey("tutorijal"))
								{
									OblacicGladnaMacka.SetActive(true);
								}
								StartCoroutine("UgasiOblak");
								if (Svetlo)
								{
									Svetlo = false;
									KontrolaMacke.DaliSpava = false;
									StopCoroutine("UpaliZZZ");
									SkriptaMacka.OmoguciKlik();
									SpavanjeGame.SetActive(false);
									RenderSettings.ambientLight = Color.white;
									SkriptaMacka.PremiumAnimacije(1);
									SijalicaOnOFF[0].SetActive(true);
									SijalicaOnOFF[1].SetActive(false);
								}
								else
								{
									Svetlo = true;
									RenderSettings.ambientLight = Tamna;
									SijalicaOnOFF[0].SetActive(false);
									SijalicaOnOFF[1].SetActive(true);
									kontrolaZvuka.PustiZvuk(18);
								}
							}
							else if (KontrolaMacke.TraziDaSeKupa)
							{
								Debug.Log("Ako nece da spava a trazi da se kupa");
								SkriptaMacka.PremiumAnimacije(15);
								if (Svetlo)
								{
									Svetlo = false;
									KontrolaMacke.DaliSpava = false;
									StopCoroutine("UpaliZZZ");
									SkriptaMacka.OmoguciKlik();
									SpavanjeGame.SetActive(false);
									RenderSettings.ambientLight = Color.white;
									SkriptaMacka.PremiumAnimacije(1);
									SijalicaOnOFF[0].SetActive(true);
									SijalicaOnOFF[1].SetActive(false);
								}
								else
								{
									Svetlo = true;
									RenderSettings.ambientLight = Tamna;
									SijalicaOnOFF[0].SetActive(false);
									SijalicaOnOFF[1].SetActive(true);
									kontrolaZvuka.PustiZvuk(18);
								}
							}
							else if (Svetlo)
							{
								Debug.Log("Ako nece da spava a spavala je ");
								Svetlo = false;
								KontrolaMacke.DaliSpava = false;
								StopCoroutine("UpaliZZZ");
								SkriptaMacka.OmoguciKlik();
								SpavanjeGame.SetActive(false);
								RenderSettings.ambientLight = Color.white;
								SkriptaMacka.PremiumAnimacije(1);
								SijalicaOnOFF[0].SetActive(true);
								SijalicaOnOFF[1].SetActive(false);
								kontrolaZvuka.PustiZvuk(17);
							}
							else
							{
								Debug.Log("Ako nece da spava a legla da spava ");
								Svetlo = true;
								RenderSettings.ambientLight = Tamna;
								SijalicaOnOFF[0].SetActive(false);
								SijalicaOnOFF[1].SetActive(true);
								kontrolaZvuka.PustiZvuk(18);
								SkriptaMacka.PremiumAnimacije(13);
							}
						}
						else
						{
							// Puts the cat to sleep: clicks off, room dark, loop 12 on, ZZZ shown
							// after 2 s and an ad request after 1 s. Animation 7 plays only if
							// "SpavanjeRoom" is found.
							SkriptaMacka.OnemoguciKlik();
							SobeTutorijali[9].SetActive(false);
							rukaPokazivac[5].SetActive(false);
							Svetlo = true;
							KontrolaMacke.DaliSpava = true;
							kontrolaZvuka.PustiLoop(12);
							if (Svetlo)
							{
								StartCoroutine("UpaliZZZ");
							}
							else
							{
								SpavanjeGame.SetActive(false);
							}
							RenderSettings.ambientLight = Tamna;
							if (GameObject.Find("SpavanjeRoom") != null)
							{
								SkriptaMacka.PremiumAnimacije(7);
							}
							StartCoroutine("PustiReklame");
							kontrolaZvuka.PustiZvuk(18);
							SijalicaOnOFF[0].SetActive(false);
							SijalicaOnOFF[1].SetActive(true);
							DaLiSpavaMacka = true;
						}
					}
					else if (rez2 == "MoreGamesDugme")
					{
						kontrolaZvuka.ZaustaviZvuk();
						SkriptaMacka.PremiumAnimacije(1);
						if (KontrolaMacke.DaliHoceDaSeIgra)
						{
							kontrolaZvuka.PustiZvuk(0);
							StartCoroutine(upalisakasnjenjem(rez2));
						}
						else
						{
							SkriptaMacka.PremiumAnimacije(13);
						}
					}
					else if (rez2 == "KlupkoDugme")
					{
						Debug.Log("KlupkoDugme");
						SkriptaMacka.PremiumAnimacije(1);
						kontrolaZvuka.ZaustaviZvuk();
						// PrekiniPaPustiAnim clears the kiss and gift objects, then plays the
						// chosen animation one frame-sized wait later, after the reset to 1 above.
						StartCoroutine(PrekiniPaPustiAnim(34));
					}
					else if (rez2 == "IgraDugme")
					{
						Debug.Log("IgraDugme");
						kontrolaZvuka.ZaustaviZvuk();
						SkriptaMacka.PremiumAnimacije(1);
						StartCoroutine(PrekiniPaPustiAnim(33));
					}
					else if (rez2 == "PoljubacDugme")
					{
						Debug.Log("PoljubacDugme");
						kontrolaZvuka.ZaustaviZvuk();
						SkriptaMacka.PremiumAnimacije(1);
						StartCoroutine(PrekiniPaPustiAnim(32));
						// The kiss appears 0.5 s later and stays for 2 s, only if the cat wants to
						// play.
						if (KontrolaMacke.DaliHoceDaSeIgra)
						{
							StartCoroutine("PosaljiPoljubac");
						}
					}
					else if (rez2 == "PoklonDugme")
					{
						Debug.Log("PoklonDugme");
						kontrolaZvuka.ZaustaviZvuk();
						SkriptaMacka.PremiumAnimacije(1);
						StartCoroutine(PrekiniPaPustiAnim(31));
						if (KontrolaMacke.DaliHoceDaSeIgra)
						{
							poklonKutija.SetActive(true);
							kontrolaZvuka.PustiZvuk(3);
							// The first gift ever stores "poklontut" and shows a pointer at the
							// box after 1 s.
							if (!PlayerPrefs.HasKey("poklontut"))
							{
								PlayerPrefs.SetString("poklontut", "sad");
								StartCoroutine("RukaNaKutiju");
							}
						}
					}
					else if (rez2 == "PoklonceCol")
					{
						kontrolaZvuka.PustiZvuk(0);
						Debug.Log("Poklonce");
						SobeTutorijali[12].SetActive(false);
						poklonKutija.SetActive(false);
						// Random.Range with ints excludes the upper bound, so kojiPoklon is 0, 1
						// or 2: 1 shows gift 0, 2 shows gift 1 and 0 shows gift 2, each with about
						// 1/3 chance.
						int kojiPoklon = Random.Range(0, 3);
						if (kojiPoklon == 1)
						{
							Pokloni[0].SetActive(true);
						}
						else if (kojiPoklon == 2)
						{
							Pokloni[1].SetActive(true);
						}
						else
						{
							Pokloni[2].SetActive(true);
						}
					}
					else if (rez2 == "DugmeSettings")
					{
						// In the bedroom the sleep sound and animation are left running; elsewhere
						// they are reset. prethodnaSoba is not changed, so Escape or Close returns
						// to the room that opened settings.
						if (prethodnaSoba != 1)
						{
							kontrolaZvuka.ZaustaviZvuk();
							SkriptaMacka.PremiumAnimacije(1);
						}
						kontrolaZvuka.PustiZvuk(0);
						GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 7);
					}
					else if (rez2 == "DugmmeSnimanje")
					{
						kontrolaZvuka.PustiZvuk(0);
						// Toggles recording. Starting turns the icon red and starts the blink.
						// Stopping must stop both blink coroutines by name, because each one
						// starts the other.
						if (!DaLiSnimaKamkorde)
						{
							snima = true;
							DaLiSnimaKamkorde = true;
							Everyplay.StartRecording();
							Debug.Log("Snima");
							ikonicaKamera.GetComponent<SpriteRenderer>().color = Color.red;
							StartCoroutine("MenjajBoje");
						}
						else
						{
							snima = false;
							DaLiSnimaKamkorde = false;
							StopCoroutine("MenjajBoje");
							StopCoroutine("Promeni");
							ikonicaKamera.GetComponent<SpriteRenderer>().color = Color.black;
							Debug.Log("Zavrsio Snimanje");
							Everyplay.StopRecording();
							// Shared clips get a random English caption, or a localized rez2 from
							// xmlParser for other languages.
							if (PlayerPrefs.GetString("jezik") == "Engleski")
							{
								// NaziviKlipova.Length bounds the exclusive int range, so every
								// caption can be picked.
								Everyplay.SetMetadata("Kitty", NaziviKlipova[Random.Range(0, NaziviKlipova.Length)]);
							}
							else
							{
								Everyplay.SetMetadata("Kitty", xml.VratiTekst());
							}
							// Calls "OnemoguciResume" on the current Android activity before the
							// Everyplay UI opens, and does the same for DugmmePlay below.
							using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
							{
								using AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity");
								plugin.Call("OnemoguciResume", "sadsad");
							}
							Everyplay.ShowSharingModal();
						}
					}
					else if (rez2 == "DugmmePlay")
					{
						kontrolaZvuka.PustiZvuk(0);
						Debug.Log("DugmePlay");
						using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
						{
							using AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity");
							plugin.Call("OnemoguciResume", "sadsad");
						}
						Everyplay.Show();
					}
					else if (rez2 == "DugmmeSkip")
					{
						kontrolaZvuka.PustiZvuk(0);
						Debug.Log("DugmeSkip");
						// Writes the tutorial key; KrajTutorijala writes it again while it
						// rebuilds the normal layout.
						PlayerPrefs.SetString("tutorijal", "sadsadasdsad");
						KrajTutorijala();
					}
					else if (rez2 == "DuugmmeClose")
					{
						kontrolaZvuka.PustiZvuk(0);
						Debug.Log("DuugmmeClose " + prethodnaSoba);
						UkljuciSobu(prethodnaSoba);
					}
					else if (rez2 == "DugmeInApp")
					{
						kontrolaZvuka.PustiZvuk(0);
						Debug.Log("DugmmeInApp ");
						if (GameObject.Find("Komunikacija") != null)
						{
							GameObject.Find("Komunikacija").SendMessage("KupiInApp", "ssss");
						}
					}
					else if (rez2 == "Krevet")
					{
						kontrolaZvuka.PustiZvuk(24);
					}
				}
			}
			else if (SobePozadine[6].activeInHierarchy)
			{
				MeniCarolsGore = true;
				PadajuciAnim.SetBool("JesteGore", true);
				StrelicaPadajuci.localScale = new Vector3(2f, 2f, 2f);
			}
		}
	}

	/// <summary>
	/// Checks aktivantutorijal when it fires, 1 s after sleep starts, not when it is started.
	/// </summary>
	private IEnumerator PustiReklame()
	{
		yield return new WaitForSeconds(1f);
		Debug.Log("SPAVAM I PALIM REKLAME");
		if (!aktivantutorijal && GameObject.Find("Komunikacija") != null)
		{
			GameObject.Find("Komunikacija").SendMessage("Reklame", "Spavanje");
		}
	}

	private IEnumerator PrekiniPaPustiAnim(int arg)
	{
		Poljubac.SetActive(false);
		poklonKutija.SetActive(false);
		SobeTutorijali[12].SetActive(false);
		Pokloni[0].SetActive(false);
		Pokloni[1].SetActive(false);
		Pokloni[2].SetActive(false);
		yield return new WaitForSeconds(0.01f);
		SkriptaMacka.PremiumAnimacije(arg);
	}

	/// <summary>
	/// Runs the delayed part of a button after 0.4 s. More-games and music check DaliHoceDaSeIgra
	/// again at that moment. More-games sets two static flags before asking KontrolaEkrana for
	/// screen 4.
	/// </summary>
	private IEnumerator upalisakasnjenjem(string arg)
	{
		yield return new WaitForSeconds(0.4f);
		if (arg == "MoreGamesDugme")
		{
			if (KontrolaMacke.DaliHoceDaSeIgra)
			{
				KontrolaMacke.zoviLeaderBoard = true;
				Debug.Log("MINI GAMES");
				KontrolaMacke.paliMiniGamesizLevoMenija = true;
				GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 4);
			}
			else
			{
				SkriptaMacka.PremiumAnimacije(13);
			}
		}
		else if (arg == "PlayMusicDugme")
		{
			if (KontrolaMacke.DaliHoceDaSeIgra)
			{
				UkljuciSobu(6);
				PokreniCarols();
			}
			else
			{
				SkriptaMacka.PremiumAnimacije(13);
			}
		}
		else if (arg == "DugmeBackCarols")
		{
			UkljuciSobu(prethodnaSoba);
			UgasiCarols();
		}
		else if (arg == "DugmeKlavirSoba")
		{
			UkljuciSobu(7);
		}
		else if (arg == "DugmeBackSviranje")
		{
			UkljuciSobu(prethodnaSoba);
		}
	}

	/// <summary>
	/// The kiss object appears after 0.5 s, and UgasiPoljubac hides it 2 s later.
	/// </summary>
	private IEnumerator PosaljiPoljubac()
	{
		yield return new WaitForSeconds(0.5f);
		Poljubac.SetActive(true);
		StartCoroutine("UgasiPoljubac");
	}

	private IEnumerator UgasiPoljubac()
	{
		yield return new WaitForSeconds(2f);
		Poljubac.SetActive(false);
	}

	private IEnumerator UgasiOblak()
	{
		yield return new WaitForSeconds(2f);
		OblacicGladnaMacka.SetActive(false);
	}

	private IEnumerator RukaNaKutiju()
	{
		yield return new WaitForSeconds(1f);
		SobeTutorijali[12].SetActive(true);
	}

	/// <summary>
	/// MenjajBoje and Promeni start each other in turn, so the icon switches between black and red
	/// every 0.5 s, a full cycle each second, until both are stopped by name.
	/// </summary>
	private IEnumerator MenjajBoje()
	{
		yield return new WaitForSeconds(0.5f);
		ikonicaKamera.GetComponent<SpriteRenderer>().color = Color.black;
		StartCoroutine("Promeni");
	}

	private IEnumerator Promeni()
	{
		yield return new WaitForSeconds(0.5f);
		ikonicaKamera.GetComponent<SpriteRenderer>().color = Color.red;
		StartCoroutine("MenjajBoje");
	}

	/// <summary>
	/// Shows the sleep overlay after 2 s, but only if "SpavanjeRoom" is still found then. Leaving
	/// the bedroom before that point therefore leaves it hidden.
	/// </summary>
	private IEnumerator UpaliZZZ()
	{
		yield return new WaitForSeconds(2f);
		if (GameObject.Find("SpavanjeRoom") != null)
		{
			SpavanjeGame.SetActive(true);
		}
		yield return new WaitForSeconds(2f);
	}

	/// <summary>
	/// Same checks as the music and piano buttons, but without the 0.4 s delay.
	/// </summary>
	public void UpaliCarolsizHowToPlay()
	{
		if (KontrolaMacke.DaliHoceDaSeIgra)
		{
			UkljuciSobu(6);
			PokreniCarols();
		}
		else
		{
			SkriptaMacka.PremiumAnimacije(13);
		}
	}

	public void UpaliPianoizHowToPlay()
	{
		if (KontrolaMacke.DaliHoceDaSeIgra)
		{
			UkljuciSobu(7);
		}
		else
		{
			SkriptaMacka.PremiumAnimacije(13);
		}
	}

	/// <summary>
	/// Switches to room sobiche. It closes the gift box outside room 0 and resets the lamp to lit.
	/// It then runs the tutorial step, or restores the full button set, highlights the matching
	/// bottom button and applies room lighting. After that it switches the parallel room arrays,
	/// and clicks on the cat are disabled only in the bedroom. Highlight map: room 0 uses element 0
	/// (only after the tutorial), 1 uses 4, 2 uses 1, 3 uses 2 and 4 uses 3.
	/// </summary>
	public void UkljuciSobu(int sobiche)
	{
		if (sobiche != 0 && poklonKutija.activeInHierarchy)
		{
			poklonKutija.SetActive(false);
		}
		SijalicaOnOFF[0].SetActive(true);
		SijalicaOnOFF[1].SetActive(false);
		Debug.Log("Palim sobu " + sobiche);
		trenutnaSoba = sobiche;
		KontrolaMacke.klavirSoba = sobiche == 7;
		if (!PlayerPrefs.HasKey("tutorijal"))
		{
			Debug.Log(" *************************** " + krajTutorijala);
			if (!krajTutorijala)
			{
				ProveriTutorijal(sobiche);
			}
			else
			{
				PlayerPrefs.SetString("tutorijal", "sad");
				ProveriTutorijal(sobiche);
				KrajTutorijala();
			}
		}
		else
		{
			for (int i = 0; i < SobeTutorijali.Length; i++)
			{
				SobeTutorijali[i].SetActive(false);
			}
			for (int i = 0; i < DugmiciDole.Length; i++)
			{
				DugmiciDole[i].SetActive(true);
				DugmiciDoleIznad[i].SetActive(false);
				DugmiciDesno[i].SetActive(true);
			}
		}
		if (sobiche == 0 && PlayerPrefs.HasKey("tutorijal"))
		{
			for (int i = 0; i < DugmiciDoleIznad.Length; i++)
			{
				DugmiciDoleIznad[i].SetActive(false);
			}
			DugmiciDoleIznad[0].SetActive(true);
		}
		else if (sobiche == 1)
		{
			for (int i = 0; i < DugmiciDoleIznad.Length; i++)
			{
				DugmiciDoleIznad[i].SetActive(false);
			}
			DugmiciDoleIznad[4].SetActive(true);
		}
		else if (sobiche == 2)
		{
			for (int i = 0; i < DugmiciDoleIznad.Length; i++)
			{
				DugmiciDoleIznad[i].SetActive(false);
			}
			DugmiciDoleIznad[1].SetActive(true);
		}
		else if (sobiche == 3)
		{
			for (int i = 0; i < DugmiciDoleIznad.Length; i++)
			{
				DugmiciDoleIznad[i].SetActive(false);
			}
			DugmiciDoleIznad[2].SetActive(true);
		}
		else if (sobiche == 4)
		{
			for (int i = 0; i < DugmiciDoleIznad.Length; i++)
			{
				DugmiciDoleIznad[i].SetActive(false);
			}
			DugmiciDoleIznad[3].SetActive(true);
		}
		if (!kamcorde)
		{
			DugmiciDesno[2].SetActive(false);
			DugmiciDesno[4].SetActive(false);
		}
		// Room 0 also asks KontrolaEkrana for screen 5 through SendMessage, which needs an active
		// object with that name.
		if (sobiche == 0)
		{
			GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 5);
		}
		if (sobiche == 1)
		{
			// If the bedroom is lit, the cat is reset to idle at the origin. If it is dark, the
			// lamp indicator set above is switched back to dark.
			if (!Svetlo)
			{
				MackaCela.localPosition = new Vector3(0f, 0.16f, 0f);
				SpavanjeGame.SetActive(false);
				Svetlo = false;
				SkriptaMacka.PremiumAnimacije(1);
				RenderSettings.ambientLight = Color.white;
				MackaCela.localPosition = Vector3.zero;
				SijalicaOnOFF[0].SetActive(true);
				SijalicaOnOFF[1].SetActive(false);
			}
			else
			{
				SijalicaOnOFF[0].SetActive(false);
				SijalicaOnOFF[1].SetActive(true);
			}
			OblacicGladnaMacka.SetActive(false);
		}
		else if (sobiche == 6)
		{
			// The music room hides the bottom and right buttons and stops loop 12. Lighting and
			// Svetlo are left as they were.
			for (int i = 0; i < DugmiciDole.Length; i++)
			{
				DugmiciDole[i].SetActive(false);
				DugmiciDesno[i].SetActive(false);
			}
			kontrolaZvuka.ZaustaviLoop(12);
		}
		else
		{
			SpavanjeGame.SetActive(false);
			Svetlo = false;
			SkriptaMacka.PremiumAnimacije(1);
			RenderSettings.ambientLight = Color.white;
			MackaCela.localPosition = Vector3.zero;
			OblacicGladnaMacka.SetActive(false);
			kontrolaZvuka.ZaustaviLoop(12);
		}
		for (int i = 0; i < SobePozadine.Length; i++)
		{
			if (i == sobiche)
			{
				AktivnaStanja[i].SetActive(true);
				SobePozadine[i].SetActive(true);
				SobeDugmiciEkrani[i].SetActive(true);
			}
			else
			{
				AktivnaStanja[i].SetActive(false);
				SobePozadine[i].SetActive(false);
				SobeDugmiciEkrani[i].SetActive(false);
			}
		}
		if (sobiche == 1)
		{
			SkriptaMacka.OnemoguciKlik();
		}
		else
		{
			SkriptaMacka.OmoguciKlik();
		}
	}

	public void UpaliOblacicPrviTut()
	{
		StartCoroutine("UpaliOblakTutorijalPRVI");
	}

	private IEnumerator UpaliOblakTutorijalPRVI()
	{
		yield return new WaitForSeconds(2f);
		SobeTutorijali[0].SetActive(true);
	}

	/// <summary>
	/// Hides every tutorial bubble 4 s after it starts; UgasiTutzaKlavir below does the same.
	/// </summary>
	private IEnumerator UgasiTutzaMiniGames()
	{
		yield return new WaitForSeconds(4f);
		int i = 0;
		while (i < SobeTutorijali.Length)
		{
			SobeTutorijali[i].SetActive(false);
			i++;
		}
	}

	/// <summary>
	/// Shows bubbles 10 and 11 alone, then clears them after 4 s.
	/// </summary>
	public void HoceDaIgraMiniIgrice()
	{
		for (int i = 0; i < SobeTutorijali.Length; i++)
		{
			SobeTutorijali[i].SetActive(false);
		}
		SobeTutorijali[10].SetActive(true);
		SobeTutorijali[11].SetActive(true);
		StartCoroutine("UgasiTutzaMiniGames");
	}

	/// <summary>
	/// Shows bubble 14 alone, then clears it after 4 s.
	/// </summary>
	public void OblaciczaKlavir()
	{
		for (int i = 0; i < SobeTutorijali.Length; i++)
		{
			SobeTutorijali[i].SetActive(false);
		}
		SobeTutorijali[14].SetActive(true);
		StartCoroutine("UgasiTutzaKlavir");
	}

	private IEnumerator UgasiTutzaKlavir()
	{
		yield return new WaitForSeconds(4f);
		int i = 0;
		while (i < SobeTutorijali.Length)
		{
			SobeTutorijali[i].SetActive(false);
			i++;
		}
	}

	/// <summary>
	/// Wakes the cat: bubble 13 appears, the ZZZ overlay and loop 12 stop, clicks return and idle
	/// animation 1 plays. Svetlo and the ambient light are left as they were, so the room stays
	/// dark until DugmeSpavanje, and that tap then plays animation 6.
	/// </summary>
	public void UpaliSvetlo()
	{
		Debug.Log("Prima poruku");
		for (int i = 0; i < SobeTutorijali.Length; i++)
		{
			SobeTutorijali[i].SetActive(false);
		}
		SobeTutorijali[13].SetActive(true);
		SpavanjeGame.SetActive(false);
		StopCoroutine("UpaliZZZ");
		SkriptaMacka.OmoguciKlik();
		kontrolaZvuka.ZaustaviLoop(12);
		vracaSeSaSpavanja = true;
		SkriptaMacka.PremiumAnimacije(1);
	}

	/// <summary>
	/// After 1 s, a hungry cat shows the hunger bubble with animation 14 for 2 s.
	/// </summary>
	private IEnumerator PoslePaljenjaSvetla()
	{
		yield return new WaitForSeconds(1f);
		if (KontrolaMacke.GladnaMacka)
		{
			OblacicGladnaMacka.SetActive(true);
			SkriptaMacka.PremiumAnimacije(14);
			yield return new WaitForSeconds(2f);
			OblacicGladnaMacka.SetActive(false);
		}
	}

	/// <summary>
	/// Shows the tutorial step for a room, only while the "tutorijal" key is missing. Each case
	/// first hides all left, right, bubble and pointer objects and then shows its own. Room 0 has
	/// three stages; rooms 4, 2 and 1 have two each. Room numbers with no case only show the skip
	/// button, and 10 also ends the tutorial.
	/// </summary>
	public void ProveriTutorijal(int BrojSoba)
	{
		if (!PlayerPrefs.HasKey("tutorijal"))
		{
			dugmeSkipTutorijal.SetActive(true);
			aktivantutorijal = true;
			switch (BrojSoba)
			{
			case 0:
			{
				for (int i = 0; i < DugmiciLevo.Length; i++)
				{
					DugmiciLevo[i].SetActive(false);
				}
				for (int i = 0; i < DugmiciDesno.Length; i++)
				{
					DugmiciDesno[i].SetActive(false);
				}
				for (int i = 0; i < SobeTutorijali.Length; i++)
				{
					SobeTutorijali[i].SetActive(false);
				}
				for (int i = 0; i < rukaPokazivac.Length; i++)
				{
					rukaPokazivac[i].SetActive(false);
				}
				// Room 0 stages: first visit shows the kitchen button with bubble 0 and pointer 0.
				// The second shows the side buttons, bubble 6 and pointer 3. Later visits show
				// bubble 7 and PetMe, and set the stomach flag.
				if (!nijeTutorijal)
				{
					nijeTutorijal = true;
					DugmiciDole[2].SetActive(true);
					DugmiciDoleIznad[2].SetActive(true);
					SobeTutorijali[BrojSoba].SetActive(true);
					rukaPokazivac[BrojSoba].SetActive(true);
					DugmiciDoleIznad[0].SetActive(false);
				}
				else if (!prvaSobaTutorijal)
				{
					prvaSobaTutorijal = true;
					DugmiciLevo[5].SetActive(true);
					DugmiciDesno[0].SetActive(true);
					DugmiciDoleIznad[1].SetActive(false);
					DugmiciDole[0].SetActive(true);
					DugmiciDoleIznad[0].SetActive(true);
					SobeTutorijali[6].SetActive(true);
					rukaPokazivac[3].SetActive(true);
				}
				else
				{
					KontrolaMacke.stomakZaTutorijal = true;
					prvaSobaTutorijal = true;
					DugmiciLevo[5].SetActive(true);
					DugmiciDesno[0].SetActive(true);
					DugmiciDole[0].SetActive(true);
					DugmiciDoleIznad[0].SetActive(true);
					SobeTutorijali[7].SetActive(true);
					PetMe.SetActive(true);
					KontrolaMacke.SpavaJojSe = false;
				}
				break;
			}
			case 3:
			{
				for (int i = 0; i < DugmiciLevo.Length; i++)
				{
					DugmiciLevo[i].SetActive(false);
				}
				for (int i = 0; i < DugmiciDesno.Length; i++)
				{
					DugmiciDesno[i].SetActive(false);
				}
				for (int i = 0; i < SobeTutorijali.Length; i++)
				{
					SobeTutorijali[i].SetActive(false);
				}
				for (int i = 0; i < rukaPokazivac.Length; i++)
				{
					rukaPokazivac[i].SetActive(false);
				}
				DugmiciDole[2].SetActive(true);
				DugmiciDoleIznad[2].SetActive(true);
				SobeTutorijali[1].SetActive(true);
				// The kitchen step has one stage and asks the KontrolaMacke object to prepare the
				// kitchen.
				GameObject.Find("KontrolaMacke").SendMessage("PodesiKuhinjuZaTutorijal");
				break;
			}
			case 4:
			{
				for (int i = 0; i < DugmiciLevo.Length; i++)
				{
					DugmiciLevo[i].SetActive(false);
				}
				for (int i = 0; i < DugmiciDesno.Length; i++)
				{
					DugmiciDesno[i].SetActive(false);
				}
				for (int i = 0; i < SobeTutorijali.Length; i++)
				{
					SobeTutorijali[i].SetActive(false);
				}
				for (int i = 0; i < rukaPokazivac.Length; i++)
				{
					rukaPokazivac[i].SetActive(false);
				}
				DugmiciDole[3].SetActive(true);
				DugmiciDoleIznad[3].SetActive(true);
				// In the bathroom, the first visit shows bubble 2 with pointer 1. Later visits
				// re-check whether the cat is dirty and show bubble 3.
				if (!kupatiloTutorijal)
				{
					kupatiloTutorijal = true;
					SobeTutorijali[2].SetActive(true);
					rukaPokazivac[1].SetActive(true);
				}
				else
				{
					SkriptaMacka.PodesiDaLiJePrljava();
					SobeTutorijali[3].SetActive(true);
				}
				break;
			}
			case 2:
			{
				for (int i = 0; i < DugmiciLevo.Length; i++)
				{
					DugmiciLevo[i].SetActive(false);
				}
				for (int i = 0; i < DugmiciDesno.Length; i++)
				{
					DugmiciDesno[i].SetActive(false);
				}
				for (int i = 0; i < SobeTutorijali.Length; i++)
				{
					SobeTutorijali[i].SetActive(false);
				}
				for (int i = 0; i < rukaPokazivac.Length; i++)
				{
					rukaPokazivac[i].SetActive(false);
				}
				DugmiciDole[1].SetActive(true);
				DugmiciDoleIznad[1].SetActive(true);
				// In the dress-up room, the first visit shows bubble 4 with pointer 2; later
				// visits show bubble 5.
				if (!dressUpTutorijal)
				{
					dressUpTutorijal = true;
					SobeTutorijali[4].SetActive(true);
					rukaPokazivac[2].SetActive(true);
				}
				else
				{
					SobeTutorijali[5].SetActive(true);
				}
				DugmiciLevo[5].SetActive(true);
				DugmiciDesno[0].SetActive(true);
				break;
			}
			case 1:
			{
				for (int i = 0; i < DugmiciLevo.Length; i++)
				{
					DugmiciLevo[i].SetActive(false);
				}
				for (int i = 0; i < DugmiciDesno.Length; i++)
				{
					DugmiciDesno[i].SetActive(false);
				}
				for (int i = 0; i < SobeTutorijali.Length; i++)
				{
					SobeTutorijali[i].SetActive(false);
				}
				for (int i = 0; i < rukaPokazivac.Length; i++)
				{
					rukaPokazivac[i].SetActive(false);
				}
				DugmiciLevo[5].SetActive(true);
				DugmiciDesno[0].SetActive(true);
				DugmiciDesno[3].SetActive(true);
				DugmiciDole[4].SetActive(true);
				DugmiciDoleIznad[4].SetActive(true);
				PetMe.SetActive(false);
				// In the bedroom, the first visit shows bubble 8 and pointer 4 and makes the cat
				// sleepy. The second shows bubble 9 and pointer 5 and marks the tutorial for
				// ending.
				if (!spavacasobaTutorijal)
				{
					spavacasobaTutorijal = true;
					SobeTutorijali[8].SetActive(true);
					rukaPokazivac[4].SetActive(true);
					KontrolaMacke.SpavaJojSe = true;
				}
				else
				{
					SobeTutorijali[9].SetActive(true);
					rukaPokazivac[5].SetActive(true);
					krajTutorijala = true;
				}
				break;
			}
			}
			if (BrojSoba == 10)
			{
				Debug.Log("OVDEEEEEEEEEEEEE SAMMMMMMMMMMMMMMMM    10 ");
				KrajTutorijala();
			}
		}
	}

	/// <summary>
	/// Ends or skips the tutorial. It shows every button and hides all room objects, pointers and
	/// the skip button, with the recording buttons kept hidden when unsupported. A dark room is lit
	/// with animation 8. Room 0 is then shown directly instead of through UkljuciSobu, so the
	/// screen-5 message is not sent. It seeds the five room energy keys, sends
	/// PodesiEnergijePrviPut, writes the key, resets the bath and food flags and opens the
	/// try-these screen.
	/// </summary>
	private void KrajTutorijala()
	{
		Debug.Log("SKIPUJEM TUTORIJAL ili kraj istog");
		aktivantutorijal = false;
		PetMe.SetActive(false);
		for (int i = 0; i < DugmiciDoleIznad.Length; i++)
		{
			DugmiciDoleIznad[i].SetActive(true);
		}
		for (int i = 0; i < DugmiciLevo.Length; i++)
		{
			DugmiciLevo[i].SetActive(true);
		}
		for (int i = 0; i < DugmiciDole.Length; i++)
		{
			DugmiciDole[i].SetActive(true);
		}
		for (int i = 0; i < DugmiciDesno.Length; i++)
		{
			DugmiciDesno[i].SetActive(true);
		}
		for (int i = 0; i < SobeTutorijali.Length; i++)
		{
			SobeTutorijali[i].SetActive(false);
		}
		for (int i = 0; i < AktivnaStanja.Length; i++)
		{
			AktivnaStanja[i].SetActive(false);
		}
		for (int i = 0; i < SobePozadine.Length; i++)
		{
			SobePozadine[i].SetActive(false);
		}
		for (int i = 0; i < SobeDugmiciEkrani.Length; i++)
		{
			SobeDugmiciEkrani[i].SetActive(false);
		}
		for (int i = 0; i < rukaPokazivac.Length; i++)
		{
			rukaPokazivac[i].SetActive(false);
		}
		if (!kamcorde)
		{
			DugmiciDesno[2].SetActive(false);
			DugmiciDesno[4].SetActive(false);
		}
		dugmeSkipTutorijal.SetActive(false);
		if (Svetlo)
		{
			Svetlo = false;
			KontrolaMacke.DaliSpava = false;
			StopCoroutine("UpaliZZZ");
			SkriptaMacka.OmoguciKlik();
			SpavanjeGame.SetActive(false);
			RenderSettings.ambientLight = Color.white;
			SkriptaMacka.PremiumAnimacije(8);
		}
		AktivnaStanja[0].SetActive(true);
		SobePozadine[0].SetActive(true);
		SobeDugmiciEkrani[0].SetActive(true);
		prethodnaSoba = 0;
		PodesiDugmice();
		PlayerPrefs.SetInt("EnergijaSpavacaSoba", 85);
		PlayerPrefs.SetInt("EnergijaSobaIgra", 45);
		PlayerPrefs.SetInt("EnergijaSobaDress", 100);
		PlayerPrefs.SetInt("EnergijaKuhinja", 55);
		PlayerPrefs.SetInt("EnergijaKupatilo", 65);
		GameObject.Find("Dugmici").SendMessage("PodesiEnergijePrviPut");
		SkriptaMacka.PremiumAnimacije(1);
		PlayerPrefs.SetString("tutorijal", "sadsadasdsad");
		SkriptaMacka.TrakaSahranom();
		SkriptaMacka.PodesiDaLiJePrljava();
		KontrolaMacke.DaLiJeOkupana = false;
		KontrolaMacke.PojeoHranu = false;
		tryTheseEkran.SetActive(true);
	}

	/// <summary>
	/// Moves to the next song 0.5 s after the clip ends, wrapping from 5 back to 0. For example,
	/// song 2 with a 30 s clip is followed by song 3 after 30.5 s.
	/// </summary>
	private IEnumerator ZakaziPesmu(float vreme)
	{
		yield return new WaitForSeconds(vreme + 0.5f);
		if (trenutnaPesma == 5)
		{
			PustiPesmu(0, "dsad");
		}
		else
		{
			PustiPesmu(trenutnaPesma + 1, "dsad");
		}
	}

	/// <summary>
	/// Switches songs only when pesma differs from the current one. It reads the title from the
	/// localization XML for the saved language, fixes Arabic text with ArabicFixer, cancels the
	/// pending advance, plays only Pesmica[pesma] and schedules the next song. Every call closes
	/// the dropdown, and every call except "prviput" also plays a dance step.
	/// </summary>
	public void PustiPesmu(int pesma, string arg)
	{
		if (trenutnaPesma != pesma)
		{
			string jezik = PlayerPrefs.GetString("jezik");
			TextAsset textAsset = (TextAsset)Resources.Load("Lokalizacija/" + jezik);
			XmlDocument xmlDocument = new XmlDocument();
			// A null resolver stops LoadXml from fetching external DTDs or entities.
			xmlDocument.XmlResolver = null;
			xmlDocument.LoadXml(textAsset.ToString());
			XmlNode xmlNode = xmlDocument.FirstChild;
			ImePesme.text = xmlNode.ChildNodes[brojkeZaPesme[pesma]].InnerText;
			if (jezik == "Arapski")
			{
				ImePesme.text = ArabicFixer.Fix(ImePesme.text);
			}
			StopCoroutine("ZakaziPesmu");
			trenutnaPesma = pesma;
			Debug.Log("pusta pesmu: " + pesma);
			for (int i = 0; i < Pesmica.Length; i++)
			{
				if (i == trenutnaPesma)
				{
					Pesmica[i].Play();
					// The string overload starts ZakaziPesmu with the clip length as its argument,
					// so StopCoroutine("ZakaziPesmu") can cancel it.
					StartCoroutine("ZakaziPesmu", Pesmica[i].clip.length);
				}
				else
				{
					Pesmica[i].Stop();
				}
			}
		}
		if (arg != "prviput")
		{
			Igraj();
		}
		MeniCarolsGore = true;
		PadajuciAnim.SetBool("JesteGore", true);
		StrelicaPadajuci.localScale = new Vector3(2f, 2f, 2f);
	}

	/// <summary>
	/// Alternates the dance value between 100 and 101. With randPesme 0, IGRAJMO starts with 101
	/// and the next taps give 100, 101 and so on; with randPesme 1 it starts with 100 and the taps
	/// give 101, 100.
	/// </summary>
	private void Igraj()
	{
		int anim = 0;
		if (randPesme == 1)
		{
			if (!kojaAnimPesme)
			{
				anim = 101;
				kojaAnimPesme = true;
			}
			else
			{
				anim = 100;
				kojaAnimPesme = false;
			}
		}
		else if (!kojaAnimPesme)
		{
			anim = 100;
			kojaAnimPesme = true;
		}
		else
		{
			anim = 101;
			kojaAnimPesme = false;
		}
		MackaAnim.SetInteger("MackaAnimacija", anim);
	}

	/// <summary>
	/// Starts music mode at song index 1 without a dance step, and IGRAJMO then starts the dance.
	/// Resetting trenutnaPesma to -1 makes PustiPesmu always load and play.
	/// </summary>
	public void PokreniCarols()
	{
		StrelicaPadajuci.localScale = new Vector3(2f, 2f, 2f);
		MeniCarolsGore = true;
		trenutnaPesma = -1;
		kojaAnimPesme = false;
		PustiPesmu(1, "prviput");
		StartCoroutine("IGRAJMO");
	}

	/// <summary>
	/// After 0.1 s it picks randPesme and sets animation 1. After another 0.05 s it stops the cat
	/// script's "Cekaj" coroutine and sets the first dance value: 100 when randPesme is 1,
	/// otherwise 101.
	/// </summary>
	private IEnumerator IGRAJMO()
	{
		yield return new WaitForSeconds(0.1f);
		int anim = 0;
		randPesme = Random.Range(0, 2);
		anim = ((randPesme != 1) ? 101 : 100);
		MackaAnim.SetInteger("MackaAnimacija", 1);
		yield return new WaitForSeconds(0.05f);
		SkriptaMacka.StopCoroutine("Cekaj");
		MackaAnim.SetInteger("MackaAnimacija", anim);
	}

	/// <summary>
	/// Stops song chaining and any pending dance start, then returns the cat to animation 1.
	/// </summary>
	public void UgasiCarols()
	{
		StopCoroutine("ZakaziPesmu");
		StopCoroutine("IGRAJMO");
		MeniCarolsGore = true;
		MackaAnim.SetInteger("MackaAnimacija", 1);
	}

	private void PodesiKamcord()
	{
	}

	/// <summary>
	/// Only Onoff 1 does anything. A name containing "Dugme", other than the song buttons, plays
	/// "click_Button" at double speed. A name containing "Dugmme" plays "click_Button1" at 2.5x
	/// speed. Other names get no animation.
	/// </summary>
	private void AnimateButton(GameObject btn, int Onoff)
	{
		if (Onoff == 1)
		{
			if (btn.name.Contains("Dugme"))
			{
				if (!btn.name.Contains("DugmePesma") && btn.GetComponent<Animation>() != null)
				{
					btn.GetComponent<Animation>()["click_Button"].speed = 2f;
					btn.GetComponent<Animation>().Play("click_Button");
				}
			}
			else if (btn.name.Contains("Dugmme") && btn.GetComponent<Animation>() != null)
			{
				btn.GetComponent<Animation>()["click_Button1"].speed = 2.5f;
				btn.GetComponent<Animation>().Play("click_Button1");
			}
		}
	}

	/// <summary>
	/// Casts from the HUD camera through the screen point, up to 30 units. It returns the name of
	/// the first object hit, or an empty string. Dispatch relies only on these names, so renaming a
	/// collider disconnects its action.
	/// </summary>
	private string RaycastFunct(Vector3 tach)
	{
		RaycastHit hitInfo;
		Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
		if (Physics.Raycast(ray, out hitInfo, 30f))
		{
			return hitInfo.transform.name;
		}
		return string.Empty;
	}
}
