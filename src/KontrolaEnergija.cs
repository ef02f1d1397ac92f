/*
 * Tracks five need gauges from 0 to 100 (sleep, play, dress-up, kitchen and bathroom) and shows
 * each one as percent text, a material _Cutoff value and a two-icon toggle. Each change is saved
 * to PlayerPrefs. Update moves every gauge from one shared timer: a gauge rises while
 * KontrolaMacke reports the matching room or activity and falls otherwise, and its thresholds are
 * written back into KontrolaMacke's static flags. Leaving by the back key, a pause or OnDisable
 * stores the current time, and Start and resume charge the minutes spent away against each gauge.
 * The back key and a pause also schedule Android reminders, chosen by a fixed priority of low
 * gauges, whose delays match the offline drain rates.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using ArabicSupport;
using System;


/// <summary>
/// Order matters: Awake reads the saved gauges, then Start (or PodesiEnergijePrviPut when called
/// from outside) applies the time away to those values.
/// </summary>
public class KontrolaEnergija : MonoBehaviour
{
    /// <summary>
    /// Shared clock for all five gauges, not only the sleep one. Update adds Time.deltaTime each
    /// frame, and every gauge compares Mathf.RoundToInt of it with its own step value. Because the
    /// field is public, a value set in the inspector shifts the first windows.
    /// </summary>
    public float timerSpavacaSoba;
    /// <summary>
    /// Latch for the sleep gauge's loss: it lets one point through per matching timer window and is
    /// set again by the first frame outside the window. It starts false, as jednom3 to jednom6 do,
    /// so nothing is lost at timer 0. These latches are set either by PodesiNaPocetku after three
    /// seconds or by the first frame whose rounded timer is not a multiple of the step.
    /// </summary>
    bool jednom;
    /// <summary>
    /// Latch for the sleep gauge's gain while the cat sleeps.
    /// </summary>
    bool jednom1 = true;
    /// <summary>
    /// Latch for the play gauge's gain while petting.
    /// </summary>
    bool jednom2 = true;
    /// <summary>
    /// Latch for the play gauge's loss.
    /// </summary>
    bool jednom3;
    /// <summary>
    /// Latch for the dress gauge's loss.
    /// </summary>
    bool jednom4;
    /// <summary>
    /// Latch for the kitchen gauge's loss.
    /// </summary>
    bool jednom5;
    /// <summary>
    /// Latch for the bath gauge's loss.
    /// </summary>
    bool jednom6;
    /// <summary>
    /// Latch for the dress gauge's gain.
    /// </summary>
    bool jednom7 = true;
    /// <summary>
    /// Lets UpaliSvetlo go out once when the sleep gauge reaches 100 during sleep. The sleep gain
    /// branches set it back to true only while the gauge is at or below 100.
    /// </summary>
    bool jednomPosaljiporuku = true;
    /// <summary>
    /// Lets PodesiDaLiJePrljava go out once each time the bath gauge falls to 49 or below. It is
    /// set again whenever the gauge is above 49.
    /// </summary>
    bool porukaTraziDaKupa = true;
    /// <summary>
    /// Holds the notification text file most recently loaded by a ZakaziNotifikacija method.
    /// </summary>
    TextAsset aset;
    //Spavaca Soba
    public TextMesh energijaSpavacaSobaText;
    /// <summary>
    /// A float so the potion and tutorial paths can ease it with Mathf.Lerp, while the text and the
    /// saved value use its integer part. Awake replaces the initializer with the saved value, and
    /// PlayerPrefs.GetInt returns 0 for a key that was never written.
    /// </summary>
    float energijaSpavacaSoba = 20;
    /// <summary>
    /// Seconds between one-point losses while the cat is awake; StepenPovecanjaEnergije is the gap
    /// between gains while it sleeps. Each is used as the divisor of the rounded timer, so a step
    /// of 5 gives one point every 5 seconds.
    /// </summary>
    public float StepenSmanjivanjaEnergije;
    public float StepenPovecanjaEnergije;
    /// <summary>
    /// Material whose _Cutoff follows this gauge; each gauge has its own.
    /// </summary>
    public Material spavacaSobaCutof;
    /// <summary>
    /// Index 0 is shown when the gauge is above 49 and index 1 otherwise, so the array needs at
    /// least two entries.
    /// </summary>
    public GameObject[] ikoniceSpavaca;

    //Soba Za Igru
    public TextMesh energijaSobazaIgranjeText;
    float  energijaSobaIgra = 25;
    public float StepenSmanjivanjaEnergijeSobaIgra;
    public float StepenPovecanjaEnergijeSobaIgra;
    public Material sobaZaIgruCutof;
    public GameObject[] ikoniceSobaZaIgru;

    // Dress Ups
    public TextMesh energijaSobaDressText;
    /// <summary>
    /// An integer, unlike the sleep, play and kitchen gauges, so its text never shows a fraction
    /// and it is saved without a cast.
    /// </summary>
    int energijaSobaDress = 25;
    public float StepenSmanjivanjaEnergijeSobaDress;
    public float StepenPovecanjaEnergijeSobaDress;
    public Material sobaZaDressCutof;
    public GameObject[] ikoniceDressUpSoba;

    // Kuhinja
    public TextMesh energijaKuhinjaText;
    /// <summary>
    /// A float because meals raise it with Mathf.Lerp, and the meal band checks in Update truncate
    /// the fractional value.
    /// </summary>
    float energijaKuhinja = 35;
    public float StepenSmanjivanjaEnergijeKuhinja;
    public float StepenPovecanjaEnergijeKuhinja;
    public Material kuhinjaCutof;
    public GameObject[] ikoniceKuhinja;

    // Kupatilo
    public TextMesh energijaKupatiloText;
    /// <summary>
    /// An integer; each bath adds whole points, one per frame.
    /// </summary>
    int energijaKupatilo = 67;
    public float StepenSmanjivanjaEnergijeKupatilo;
    public float StepenPovecanjaEnergijeKupatilo;
    public Material kupatiloCutof;
    public GameObject[] ikoniceKupatilo;

    /// <summary>
    /// Set in Start together with onapppause; the resume path of OnApplicationPause reloads the
    /// gauges only while this is true.
    /// </summary>
    bool blokadaPriUlasku;

    /// <summary>
    /// Tutorial switch. While it is true, the play and sleep gains ease up every frame, the kitchen
    /// gains a whole point per frame, and the resume reload is skipped. PodesiEnergijePrviPut
    /// clears it.
    /// </summary>
    public static bool tutorijalUklj = false;
    /// <summary>
    /// Gap from the bath gauge to 100 at the time the bath baseline was taken, with staraEnergija
    /// holding the gauge at that time. A bath ends after gaining half this gap. Both are reset by
    /// OnEnable, IzracnajEnergijuKupatila, PodesiEnergijePrviPut and the end of each bath.
    /// </summary>
    int pomKupatilo;
    int staraEnergija;

    /// <summary>
    /// Set on the first resume and never cleared in this class. From then on the sleep offline
    /// method no longer sends EnergijaSpavacaSobaNaPocetku.
    /// </summary>
    bool onResume;
	/// <summary>
	/// Set by PopioPotionSpavacaSoba. Update then eases the sleep gauge up every frame until it
	/// passes 100, and clears the flag at that point.
	/// </summary>
	bool popioPotion;
	/// <summary>
	/// Set in Start. OnApplicationPause does nothing before it is set, so a pause event before
	/// Start neither stores times nor schedules reminders.
	/// </summary>
	bool onapppause;

	void Awake() {
		// Each saved gauge goes into both its text and its field as it is, with no clamping and no
		// time-away change; Start adds that afterwards.
		int sacuvanaSpavaca = PlayerPrefs.GetInt ("EnergijaSpavacaSoba");
		energijaSpavacaSobaText.text = sacuvanaSpavaca.ToString() + "%";
		energijaSpavacaSoba = sacuvanaSpavaca;


		int sacuvanaIgra = PlayerPrefs.GetInt ("EnergijaSobaIgra");
		energijaSobazaIgranjeText.text = sacuvanaIgra.ToString() + "%";
		energijaSobaIgra = sacuvanaIgra;


		int sacuvanaDress = PlayerPrefs.GetInt ("EnergijaSobaDress");
		energijaSobaDressText.text = sacuvanaDress.ToString() + "%";
		energijaSobaDress = sacuvanaDress;


		int sacuvanaKuhinja = PlayerPrefs.GetInt ("EnergijaKuhinja");
		energijaKuhinjaText.text = sacuvanaKuhinja.ToString() + "%";
		energijaKuhinja = sacuvanaKuhinja;

		int sacuvanaKupatilo = PlayerPrefs.GetInt ("EnergijaKupatilo");
		energijaKupatiloText.text = sacuvanaKupatilo.ToString() + "%";
		energijaKupatilo = sacuvanaKupatilo;
	}

	/// <summary>
	/// Does what Awake and Start do, in one call. It reloads every saved gauge, applies the time
	/// away, decides DaliHoceDaSeIgra, clears the tutorial switch and takes a fresh bath baseline.
	/// Unlike Start, it does not set onapppause or blokadaPriUlasku and does not start the latch
	/// delay.
	/// </summary>
	public void PodesiEnergijePrviPut() {
		int sacuvanaSpavaca = PlayerPrefs.GetInt ("EnergijaSpavacaSoba");
		energijaSpavacaSobaText.text = sacuvanaSpavaca.ToString() + "%";
		energijaSpavacaSoba = sacuvanaSpavaca;

		int sacuvanaIgra = PlayerPrefs.GetInt ("EnergijaSobaIgra");
		energijaSobazaIgranjeText.text = sacuvanaIgra.ToString() + "%";
		energijaSobaIgra = sacuvanaIgra;


		int sacuvanaDress = PlayerPrefs.GetInt ("EnergijaSobaDress");
		energijaSobaDressText.text = sacuvanaDress.ToString() + "%";
		energijaSobaDress = sacuvanaDress;


		int sacuvanaKuhinja = PlayerPrefs.GetInt ("EnergijaKuhinja");
		energijaKuhinjaText.text = sacuvanaKuhinja.ToString() + "%";
		energijaKuhinja = sacuvanaKuhinja;

		int sacuvanaKupatilo = PlayerPrefs.GetInt ("EnergijaKupatilo");
		energijaKupatiloText.text = sacuvanaKupatilo.ToString() + "%";
		energijaKupatilo = sacuvanaKupatilo;

		// These methods read the stored leave time but do not rewrite it, so each call charges the
		// whole time since that moment again.
		PodesiKadPalisIgricuSpavacaSoba ();
		PodesiKadPalisIgriSobaIgra ();
		PodesiKadPalisIgricuDressSoba ();
		PodesiKadPalisIgricuKuhinja ();
		PodesiKadPalisIgricuKupatilo ();
		// Play is allowed only when the sleep, kitchen and bath gauges are all at least 10; any
		// one of them below 10 blocks it.
		if (energijaSpavacaSoba < 10 || energijaKuhinja < 10 || energijaKupatilo < 10) {
			KontrolaMacke.DaliHoceDaSeIgra = false;
		} else {
			KontrolaMacke.DaliHoceDaSeIgra = true;
		}

		tutorijalUklj = false;

		// Example: a saved bath gauge of 40 gives pomKupatilo 60 and staraEnergija 40, so the next
		// bath stops at 40 + 60 / 2 = 70.
		pomKupatilo = 100 - energijaKupatilo;
		staraEnergija = energijaKupatilo;
	}

	/// <summary>
	/// Only sets the flag; the rise happens in Update's sleep section, so the logged value is the
	/// gauge from before the potion.
	/// </summary>
	public void PopioPotionSpavacaSoba() {
		popioPotion = true;
        Debug.Log ("Nova Energija SPavaca soba je " + energijaSpavacaSoba);
    }
    // Use this for initialization
    void Start()
    {
        onapppause = true;
		PodesiKadPalisIgricuSpavacaSoba ();
		PodesiKadPalisIgriSobaIgra ();
		PodesiKadPalisIgricuDressSoba ();
		PodesiKadPalisIgricuKuhinja ();
		PodesiKadPalisIgricuKupatilo ();

		if (energijaSpavacaSoba < 10 || energijaKuhinja < 10 || energijaKupatilo < 10) {
			KontrolaMacke.DaliHoceDaSeIgra = false;
		} else {
			KontrolaMacke.DaliHoceDaSeIgra = true;
		}

		blokadaPriUlasku = true;
        StartCoroutine ("PodesiNaPocetku");
	}

	/// <summary>
	/// Sets the loss latches after three seconds. Until a latch is set, its gauge cannot lose a
	/// point even inside a matching window.
	/// </summary>
	IEnumerator PodesiNaPocetku(){
		yield return new WaitForSeconds (3);
		jednom5 = true;
		jednom3 = true;
		jednom4 = true;
		jednom = true;
		jednom6 = true;
	}
		


	/// <summary>
	/// Takes a new bath baseline from the current gauge, the same as OnEnable. It has to run before
	/// a bath so the half-gap is measured from the right starting value.
	/// </summary>
	public void IzracnajEnergijuKupatila(){
		pomKupatilo = 100 - energijaKupatilo;
		staraEnergija = energijaKupatilo;
	}

	/// <summary>
	/// Every enable restarts the bath baseline from the current gauge.
	/// </summary>
	void OnEnable(){
		pomKupatilo = 100 - energijaKupatilo;
		staraEnergija = energijaKupatilo;
	}

	/// <summary>
	/// Stores one moment under all five leave-time keys, as DateTime.ToBinary written out as text.
	/// The PodesiKadPalis methods read it back with Convert.ToInt64 and DateTime.FromBinary.
	/// </summary>
	void OnDisable(){
		PlayerPrefs.SetString("StaroVremeSpavacaSoba", DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetString("StaroVremeSobaIgra", DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetString("StaroVremeSobaDress", DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetString("StaroVremeKuhinja", DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetString("StaroVremeKupatilo", DateTime.Now.ToBinary().ToString());
	}

    /// <summary>
    /// Runs in three parts: the need priority sets KontrolaMacke's main wishes, the back key may
    /// save and quit, and then each gauge takes at most one step. A gauge moves only while
    /// Mathf.RoundToInt of the timer is a multiple of its step, and a latch passes one point per
    /// such window. With a step of 5, that is while the timer rounds to 5, 10, 15 and so on. A step
    /// of 0 makes the float remainder NaN, so that gauge never moves.
    /// </summary>
    void Update()
    {
        //Slucaj priorittetnost kuhinja
        if (energijaKuhinja < 10)
        {
            // Hunger comes first: with the kitchen gauge below 10, the cat neither plays nor wants
            // to sleep, whatever the other gauges hold. Each later branch needs the earlier gauges
            // above 10, so a gauge at exactly 10 matches no branch and the flags keep their
            // previous values.
            KontrolaMacke.DaliHoceDaSeIgra = false;
            KontrolaMacke.DaLiHoceDaSpava = false;
            KontrolaMacke.GladnaMacka = true;
        } // Slucaj prioritetnost kupatilo
        else if (energijaKuhinja > 10 && energijaKupatilo < 10)
        {
            KontrolaMacke.DaliHoceDaSeIgra = false;
            KontrolaMacke.DaLiHoceDaSpava = false;
            KontrolaMacke.TraziDaSeKupa = true;
        } //Slucaj priorttetnost spava
        else if (energijaKuhinja > 10 && energijaKupatilo > 10 && energijaSpavacaSoba < 10)
        {
            KontrolaMacke.DaliHoceDaSeIgra = false;
            KontrolaMacke.SpavaJojSe = true;
            KontrolaMacke.DaLiHoceDaSpava = true;
        }
        else if (energijaKuhinja > 10 && energijaKupatilo > 10 && energijaSpavacaSoba > 10)
        {
            // Only play is switched back on here. GladnaMacka and TraziDaSeKupa are cleared by the
            // kitchen and bath sections below, from their own 49 thresholds.
            KontrolaMacke.DaliHoceDaSeIgra = true;
        }

        //=================== Pozovi back dugme ============================================
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Debug.Log("********** " + KontrolaMacke.AktivanSettingsEkran + KontrolaMacke.aktivnidodatniekrani + KontrolaMacke.GlavnaSoba + KontrolaMacke.MuzickaSoba);

            // While a Chartboost ad is showing, the back key only asks the Komunikacija object to
            // close it.
            if (Komunikacija.Chartboost)
            {
                GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");

            }
            else
            {
                // The app is left only from the main view; with a settings, extra, music or piano
                // screen open, the back key does nothing here.
                if ((!KontrolaMacke.AktivanSettingsEkran) && (!KontrolaMacke.aktivnidodatniekrani) && !KontrolaMacke.MuzickaSoba && !KontrolaMacke.klavirSoba)
                {

                    // Clears earlier reminders, when the Komunikacija object exists, before this
                    // exit schedules its own.
                    if (GameObject.Find("Komunikacija") != null) GameObject.Find("Komunikacija").SendMessage("ObrisiStareNotif");


                    //Proveri da li je macka trenutno na kraju igre u spavacoj sobi
                    if (KontrolaMacke.DaliSpava == true)
                    {
                        // Records whether the cat was asleep on exit. The sleep offline method
                        // raises the gauge for "da" and lowers it for "ne", and the sleep reminder
                        // uses the same value to pick wake-up or sleepy text.
                        PlayerPrefs.SetString("OstavljenDaSpava", "da");


                    }
                    else
                    {
                        PlayerPrefs.SetString("OstavljenDaSpava", "ne");
                    }
                    Debug.Log(" Izalimz iz Igre osavljen da spava  " + PlayerPrefs.GetString("OstavljenDaSpava") + " energija je " + PlayerPrefs.GetInt("EnergijaSpavacaSoba"));
                    // All five keys get the same moment. The sleep, dress, kitchen and bath
                    // offline methods all read the sleep-room key, and only the play gauge reads
                    // its own.
                    PlayerPrefs.SetString("StaroVremeSpavacaSoba", DateTime.Now.ToBinary().ToString());
                    PlayerPrefs.SetString("StaroVremeSobaIgra", DateTime.Now.ToBinary().ToString());
                    PlayerPrefs.SetString("StaroVremeSobaDress", DateTime.Now.ToBinary().ToString());
                    PlayerPrefs.SetString("StaroVremeKuhinja", DateTime.Now.ToBinary().ToString());
                    PlayerPrefs.SetString("StaroVremeKupatilo", DateTime.Now.ToBinary().ToString());

                    // Schedules one reminder in priority order. A sleeping cat gets the wake-up
                    // reminder; otherwise hunger comes first, then bath, then sleep, then play.
                    // Both final branches schedule the play reminder, so play is the fallback once
                    // the other three are above 10. If a checked gauge is exactly 10, none of
                    // these reminders is scheduled.
                    if (PlayerPrefs.GetString("OstavljenDaSpava") == "da")
                    {
                        ZakaziNotifikacijuSpavacaSoba();
                    }
                    else if (energijaKuhinja < 10)
                    {
                        ZakaziNotifikacijuKuhinja();
                    }
                    else if (energijaKuhinja > 10 && energijaKupatilo < 10)
                    {
                        ZakaziNotifikacijuKupatilo();
                    }
                    else if (energijaKuhinja > 10 && energijaKupatilo > 10 && energijaSpavacaSoba < 10)
                    {
                        ZakaziNotifikacijuSpavacaSoba();
                    }
                    else if (energijaKuhinja > 10 && energijaKupatilo > 10 && energijaSpavacaSoba > 10 && energijaSobaIgra < 10)
                    {
                        ZakaziNotifikacijuSobaZaIgru();
                    }
                    else if (energijaKuhinja > 10 && energijaKupatilo > 10 && energijaSpavacaSoba > 10 && energijaSobaIgra > 10)
                    {
                        ZakaziNotifikacijuSobaZaIgru();
                    }

                    // Scheduled on every back-key exit, after the need reminder.
                    ZakaziNotifikacijuNekolikoDana();

                    Application.Quit();
                }
            }
        }

        // Advanced before any gauge section reads it, so all gauges see the same rounded second
        // within a frame.
        timerSpavacaSoba += Time.deltaTime;

        //=================== ENERGIJA ZA SOBU ZA IGRU ==================
        if (KontrolaMacke.SobaZaIgruiKadJeMazis)
        {
            // In the tutorial, petting eases the play gauge toward 101 every frame instead of
            // adding one point per window. The target is 101 because Lerp only approaches its
            // target, so aiming at 100 would never reach it. This branch does not save the value,
            // and values above 100 are not sent to the material.
            if (tutorijalUklj == true && KontrolaMacke.stomakZaTutorijal)
            {

                // Example at 60 frames per second: t = 0.8 / 60 ≈ 0.013, so from 50 the first
                // frame adds (101 − 50) × 0.013 ≈ 0.68.
                energijaSobaIgra = Mathf.Lerp(energijaSobaIgra, 101f, Time.deltaTime * 0.8f);

                if (energijaSobaIgra <= 100)
                {
                    // Cutoff runs opposite to the gauge: 75 gives 1 − 0.75 = 0.25 and 0 gives 1. A
                    // full gauge gives 0, which is raised to 0.02, so the cutoff never goes below
                    // 0.02. Every gauge below uses the same formula.
                    float pomocnaCutof = energijaSobaIgra;
                    pomocnaCutof = 1 - (pomocnaCutof / 100);
                    if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                    sobaZaIgruCutof.SetFloat("_Cutoff", pomocnaCutof);
                }

                PodesiIkonicuSobaZaIgru();

                energijaSobazaIgranjeText.text = (int)energijaSobaIgra + "%";

            }
            else
            {
                // Outside the tutorial, petting adds one point per window. jednom2 is cleared on
                // the window's first frame and set again on the first frame outside it.
                if (Mathf.RoundToInt(timerSpavacaSoba) % StepenPovecanjaEnergijeSobaIgra == 0)
                {
                    if (jednom2 == true)
                    {
                        jednom2 = false;

                        energijaSobaIgra = energijaSobaIgra + 1;
                        if (energijaSobaIgra >= 100)
                        {
                            energijaSobaIgra = 100;

                        }
                        // Above 49 the cat no longer asks to play; at 49 or below hoceDaseIgra is
                        // set.
                        if (energijaSobaIgra > 49)
                        {
                            KontrolaMacke.hoceDaseIgra = false;
                        }
                        else
                        {
                            KontrolaMacke.hoceDaseIgra = true;
                        }
                        // Every gauge section refreshes the sleep wish from the sleep gauge: only
                        // a value above 99 clears DaLiHoceDaSpava.
                        if (energijaSpavacaSoba > 99)
                        {
                            KontrolaMacke.DaLiHoceDaSpava = false;
                        }
                        else
                        {
                            KontrolaMacke.DaLiHoceDaSpava = true;
                        }
                        if (energijaSobaIgra <= 100)
                        {
                            float pomocnaCutof = energijaSobaIgra;
                            pomocnaCutof = 1 - (pomocnaCutof / 100);
                            if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                            sobaZaIgruCutof.SetFloat("_Cutoff", pomocnaCutof);
                        }

                        PodesiIkonicuSobaZaIgru();

                        energijaSobazaIgranjeText.text = (int)energijaSobaIgra + "%";

                        // Saved on every change as a whole number, which the reloads in Awake and
                        // on resume read back.
                        PlayerPrefs.SetInt("EnergijaSobaIgra", (int)energijaSobaIgra);

                   }
                }
                else
                {
                    jednom2 = true;

                }

            }
        }// Deo za smanjivanje energije!
        else if (KontrolaMacke.SobaZaIgruiKadJeMazis == false)
        {

            // Without petting, the play gauge loses one point per
            // StepenSmanjivanjaEnergijeSobaIgra window and is clamped at 0, where the cutoff is 1.
            if (Mathf.RoundToInt(timerSpavacaSoba) % StepenSmanjivanjaEnergijeSobaIgra == 0)
            {
                if (jednom3 == true)
                {
                    jednom3 = false;

                    energijaSobaIgra = energijaSobaIgra - 1;
                    if (energijaSobaIgra <= 0) { energijaSobaIgra = 0; }
                    if (energijaSobaIgra > 49)
                    {
                        KontrolaMacke.hoceDaseIgra = false;
                    }
                    else
                    {
                        KontrolaMacke.hoceDaseIgra = true;
                    }

                    if (energijaSpavacaSoba > 99)
                    {
                        KontrolaMacke.DaLiHoceDaSpava = false;
                    }
                    else
                    {
                        KontrolaMacke.DaLiHoceDaSpava = true;
                    }
                    if (energijaSobaIgra >= 0)
                    {
                        float pomocnaCutof = energijaSobaIgra;
                        pomocnaCutof = 1 - (pomocnaCutof / 100);
                        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                        sobaZaIgruCutof.SetFloat("_Cutoff", pomocnaCutof);
                    }

                    PodesiIkonicuSobaZaIgru();

                    energijaSobazaIgranjeText.text = (int)energijaSobaIgra + "%";

                    PlayerPrefs.SetInt("EnergijaSobaIgra", (int)energijaSobaIgra);
                }
            }
            else
            {
                jednom3 = true;

            }


        }

        //======================= ENERGIJA ZA SPAVACU SOBU ====
        //============ Deo za povecavanje energije 
        if (KontrolaMacke.DaliSpava == false || popioPotion == true)
        {
            // While the cat is awake, the sleep gauge loses one point per window. A potion makes
            // this branch run every frame, even while the cat sleeps, because popioPotion appears
            // in both conditions.
            if (Mathf.RoundToInt(timerSpavacaSoba) % StepenSmanjivanjaEnergije == 0 || popioPotion == true)
            {
                //Poor potion
                if (popioPotion == true)
                {
                    // Potion: the gauge eases toward 101 at rate Time.deltaTime × 2. Once it
                    // passes 100.01 it is set to 101 and the latch is armed, so the block below
                    // takes one point off in the same frame and the gauge settles at exactly 100.
                    energijaSpavacaSoba = Mathf.Lerp(energijaSpavacaSoba, 101, Time.deltaTime * 2);
                    if (energijaSpavacaSoba - 100 > 0.01)
                    {
                        popioPotion = false;
                        energijaSpavacaSoba = 101;
                        jednom = true;
                    }

                }
                // While the potion is running, the latch stays set and no point is taken, so each
                // frame only refreshes the flags, cutoff, icon, text and saved value.
                if (jednom == true)
                {
                    if (popioPotion != true) jednom = false;
                    if (popioPotion == false) energijaSpavacaSoba = energijaSpavacaSoba - 1;
                    if (energijaSpavacaSoba <= 0) { energijaSpavacaSoba = 0; }
                    if (energijaSpavacaSoba > 49)
                    {
                        KontrolaMacke.SpavaJojSe = false;
                    }
                    else
                    {
                        KontrolaMacke.SpavaJojSe = true;
                    }
                    if (energijaSpavacaSoba > 99)
                    {
                        KontrolaMacke.DaLiHoceDaSpava = false;
                    }
                    else
                    {
                        KontrolaMacke.DaLiHoceDaSpava = true;
                    }
                    // DaliSpava can only be true here while a potion is running, since otherwise
                    // this branch needs the cat awake. In that case Glavni is asked to turn on the
                    // light at 100.
                    if (energijaSpavacaSoba >= 100 && KontrolaMacke.DaliSpava == true)
                    {
                        GameObject.Find("Glavni").SendMessage("UpaliSvetlo");
                    }
                    if (energijaSpavacaSoba >= 0)
                    {
                        float pomocnaCutof = energijaSpavacaSoba;
                        pomocnaCutof = 1 - (pomocnaCutof / 100);
                        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                        spavacaSobaCutof.SetFloat("_Cutoff", pomocnaCutof);

                    }
                    PodesiIkonicuSpavacaSoba();

                    energijaSpavacaSobaText.text = (int)energijaSpavacaSoba + "%";

                    PlayerPrefs.SetInt("EnergijaSpavacaSoba", (int)energijaSpavacaSoba);

                }

            }
            else
            {
                jednom = true;
            }
        }
        else if (KontrolaMacke.DaliSpava == true)
        {
            // Tutorial sleep eases toward 101 every frame, with no window or latch, and does not
            // save the value.
            if (tutorijalUklj == true)
            {

                energijaSpavacaSoba = Mathf.Lerp(energijaSpavacaSoba, 101, Time.deltaTime * 0.8f);
                // UpaliSvetlo goes out once when the gauge first reaches 100; the flag is set
                // again only while the gauge is at or below 100.
                if (energijaSpavacaSoba >= 100 && jednomPosaljiporuku == true)
                {
                    jednomPosaljiporuku = false;
                    GameObject.Find("Glavni").SendMessage("UpaliSvetlo");
                }
                if (energijaSpavacaSoba > 49)
                {
                    KontrolaMacke.SpavaJojSe = false;
                }
                else
                {
                    KontrolaMacke.SpavaJojSe = true;
                }

                if (energijaSpavacaSoba <= 100)
                {
                    float pomocnaCutof = energijaSpavacaSoba;
                    pomocnaCutof = 1 - (pomocnaCutof / 100);
                    if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                    spavacaSobaCutof.SetFloat("_Cutoff", pomocnaCutof);
                    jednomPosaljiporuku = true;

                }


                PodesiIkonicuSpavacaSoba();

                energijaSpavacaSobaText.text = (int)energijaSpavacaSoba + "%";

            }
            //Deo za povecavanje energije kada je macka u spavacoj sobi
            else
            {
                // Normal sleep adds one point per StepenPovecanjaEnergije window, clamps at 100
                // and sends UpaliSvetlo on the frame it first reaches 100.
                if (Mathf.RoundToInt(timerSpavacaSoba) % StepenPovecanjaEnergije == 0)
                {
                    if (jednom1 == true)
                    {
                        jednom1 = false;

                        energijaSpavacaSoba = energijaSpavacaSoba + 1;
                        if (energijaSpavacaSoba >= 100 && jednomPosaljiporuku == true)
                        {
                            jednomPosaljiporuku = false;
                            GameObject.Find("Glavni").SendMessage("UpaliSvetlo");
                        }
                        if (energijaSpavacaSoba > 49)
                        {
                            KontrolaMacke.SpavaJojSe = false;
                        }
                        else
                        {
                            KontrolaMacke.SpavaJojSe = true;
                        }
                        if (energijaSpavacaSoba > 99)
                        {
                            KontrolaMacke.DaLiHoceDaSpava = false;
                        }
                        else
                        {
                            KontrolaMacke.DaLiHoceDaSpava = true;
                        }
                        if (energijaSpavacaSoba >= 100)
                        {
                            energijaSpavacaSoba = 100;
                        }
                        // Below 100 the light message is armed again, so a later climb back to 100
                        // sends it again.
                        if (energijaSpavacaSoba < 100)
                        {
                            jednomPosaljiporuku = true;
                        }

                        if (energijaSpavacaSoba <= 100)
                        {
                            float pomocnaCutof = energijaSpavacaSoba;
                            pomocnaCutof = 1 - (pomocnaCutof / 100);
                            if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                            spavacaSobaCutof.SetFloat("_Cutoff", pomocnaCutof); ;

                        }


                        PodesiIkonicuSpavacaSoba();

                        energijaSpavacaSobaText.text = (int)energijaSpavacaSoba + "%";



                        PlayerPrefs.SetInt("EnergijaSpavacaSoba", (int)energijaSpavacaSoba);


                    }
                }
                else
                {
                    jednom1 = true;

                }
            }
        }


        //============== ENERGIJA ZA DRESSUP SOBU ===================
        //====== energija za povecavanje jer je u dressup sobi
        if (KontrolaMacke.DaLiJeUDressUPSoba == true)
        {
            // Dress-up gain needs both the dress room and a changed combination; in the dress room
            // without a change, the gauge neither rises nor falls.
            if (KontrolaMacke.DaLiJePromenioJednuKombinaciju == true)
            {
                // The jednom7 latch lets one point through per window, as jednom2 does for the
                // play gauge, so the gain does not depend on the frame rate.
                if (Mathf.RoundToInt(timerSpavacaSoba) % StepenPovecanjaEnergijeSobaDress == 0)
                {
                    if (jednom7 == true)
                    {
                        jednom7 = false;


                        energijaSobaDress = energijaSobaDress + 1;
                        if (energijaSobaDress >= 100)
                        {
                            energijaSobaDress = 100;


                        }
                        if (energijaSobaDress > 49)
                        {
                            KontrolaMacke.HoceDaSePreslvlaci = false;

                        }
                        else
                        {
                            KontrolaMacke.HoceDaSePreslvlaci = true;
                        }
                        if (energijaSpavacaSoba > 99)
                        {
                            KontrolaMacke.DaLiHoceDaSpava = false;
                        }
                        else
                        {
                            KontrolaMacke.DaLiHoceDaSpava = true;
                        }
                        if (energijaSobaDress <= 100)
                        {
                            float pomocnaCutof = energijaSobaDress;
                            pomocnaCutof = 1 - (pomocnaCutof / 100);
                            if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                            sobaZaDressCutof.SetFloat("_Cutoff", pomocnaCutof);
                        }

                        PodesiIkonicuDressUpSoba();

                        energijaSobaDressText.text = energijaSobaDress.ToString() + "%";

                        PlayerPrefs.SetInt("EnergijaSobaDress", energijaSobaDress);
                    }
                }
                else
                {
                    jednom7 = true;
                }
            }
        }
        else if (KontrolaMacke.DaLiJeUDressUPSoba == false)
        {
            // Outside the dress room the gauge loses one point per window and is clamped at 0.
            if (Mathf.RoundToInt(timerSpavacaSoba) % StepenSmanjivanjaEnergijeSobaDress == 0)
            {
                if (jednom4 == true)
                {
                    jednom4 = false;

                    energijaSobaDress = energijaSobaDress - 1;
                    if (energijaSobaDress <= 0) { energijaSobaDress = 0; }
                    if (energijaSobaDress > 49)
                    {
                        KontrolaMacke.HoceDaSePreslvlaci = false;

                    }
                    else
                    {
                        KontrolaMacke.HoceDaSePreslvlaci = true;
                    }

                    if (energijaSpavacaSoba > 99)
                    {
                        KontrolaMacke.DaLiHoceDaSpava = false;
                    }
                    else
                    {
                        KontrolaMacke.DaLiHoceDaSpava = true;
                    }
                    if (energijaSobaDress >= 0)
                    {
                        float pomocnaCutof = energijaSobaDress;
                        pomocnaCutof = 1 - (pomocnaCutof / 100);
                        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                        sobaZaDressCutof.SetFloat("_Cutoff", pomocnaCutof);
                    }

                    PodesiIkonicuDressUpSoba();

                    energijaSobaDressText.text = energijaSobaDress.ToString() + "%";

                    PlayerPrefs.SetInt("EnergijaSobaDress", energijaSobaDress);
                }
            }
            else
            {

                jednom4 = true;
            }
        }

        //============== ENERGIJA ZA KUHINJU =============
        // ============== Povecava energiju jer je u kuhinji
        if (KontrolaMacke.Kuhinja == true)
        {
            // Kitchen gain runs only while PojeoHranu is set. It has no latch, so every frame
            // inside a matching window adds to the gauge.
            if (KontrolaMacke.PojeoHranu == true)
            {
                if (Mathf.RoundToInt(timerSpavacaSoba) % StepenPovecanjaEnergijeKuhinja == 0)
                {
                    // In the tutorial each such frame adds a whole point, and nothing here clears
                    // PojeoHranu.
                    if (tutorijalUklj == true)
                    {
                        energijaKuhinja = energijaKuhinja + 1;
                    }
                    else
                    {
                        // Each frame moves the gauge 0.8 × Time.deltaTime of the way toward 15
                        // above itself. That is 12 points per second at any frame rate, for
                        // example 0.2 points per frame at 60 fps.
                        energijaKuhinja = Mathf.Lerp(energijaKuhinja, energijaKuhinja + 15, Time.deltaTime * 0.8f);

                        // A meal stops when the integer part lands on a band edge: 14 becomes 16,
                        // 29 becomes 31, 44 becomes 46, 60 becomes 61, 75 becomes 76 and 90
                        // becomes 91. Anything from 100 to 130 only stops the meal. Example: from
                        // 20 the first edge reached is 29, so the meal ends at 31.
                        if ((int)energijaKuhinja >= 14 && (int)energijaKuhinja < 15)
                        {
                            KontrolaMacke.PojeoHranu = false;
                            energijaKuhinja = 16;
                        }
                        else if ((int)energijaKuhinja >= 29 && (int)energijaKuhinja < 30)
                        {
                            KontrolaMacke.PojeoHranu = false;
                            energijaKuhinja = 31;
                        }
                        else if ((int)energijaKuhinja >= 44 && (int)energijaKuhinja < 45)
                        {
                            KontrolaMacke.PojeoHranu = false;
                            energijaKuhinja = 46;
                        }
                        else if ((int)energijaKuhinja > 59 && (int)energijaKuhinja <= 60)
                        {
                            KontrolaMacke.PojeoHranu = false;
                            energijaKuhinja = 61;
                        }
                        else if ((int)energijaKuhinja > 74 && (int)energijaKuhinja <= 75)
                        {
                            KontrolaMacke.PojeoHranu = false;
                            energijaKuhinja = 76;
                        }
                        else if ((int)energijaKuhinja > 89 && (int)energijaKuhinja <= 90)
                        {
                            KontrolaMacke.PojeoHranu = false;
                            energijaKuhinja = 91;
                        }
                        else if ((int)energijaKuhinja > 99 && (int)energijaKuhinja <= 130)
                        {
                            KontrolaMacke.PojeoHranu = false;
                        }
                    }

                    // Clamped before the flags, cutoff and saved value are worked out, so none of
                    // them sees more than 100.
                    if (energijaKuhinja > 100)
                    {
                        energijaKuhinja = 100;
                    }
                    // kolikoDaJede = (int)((114.5 − gauge) / 15) counts the meals still needed: 0
                    // gives 7, 16 gives 6, 84 gives 2, 85 gives 1 and 100 gives 0.
                    if (energijaKuhinja > 49)
                    {
                        KontrolaMacke.GladnaMacka = false;
                        KontrolaMacke.kolikoDaJede = (int)((114.5f - energijaKuhinja) / 15);


                    }
                    else
                    {
                        KontrolaMacke.kolikoDaJede = (int)((114.5f - energijaKuhinja) / 15);
                        KontrolaMacke.GladnaMacka = true;
                    }

                    if (energijaSpavacaSoba > 99)
                    {
                        KontrolaMacke.DaLiHoceDaSpava = false;
                    }
                    else
                    {
                        KontrolaMacke.DaLiHoceDaSpava = true;
                    }

                    if (energijaKuhinja <= 100)
                    {
                        float pomocnaCutof = energijaKuhinja;
                        pomocnaCutof = 1 - (pomocnaCutof / 100);
                        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                        kuhinjaCutof.SetFloat("_Cutoff", pomocnaCutof);
                    }


                    PodesiIkonicuKuhinja();

                    energijaKuhinjaText.text = (int)energijaKuhinja + "%";

                    PlayerPrefs.SetInt("EnergijaKuhinja", (int)energijaKuhinja);
                }
            }
        }
        else if (KontrolaMacke.Kuhinja == false)
        {
            // Outside the kitchen the meal count is recomputed every frame, not only when a point
            // is lost.
            KontrolaMacke.kolikoDaJede = (int)((114.5f - energijaKuhinja) / 15);
            if (Mathf.RoundToInt(timerSpavacaSoba) % StepenSmanjivanjaEnergijeKuhinja == 0)
            {
                if (jednom5 == true)
                {
                    jednom5 = false;

                    energijaKuhinja = energijaKuhinja - 1;
                    if (energijaKuhinja <= 0) { energijaKuhinja = 0; }
                    if (energijaKuhinja > 49)
                    {
                        KontrolaMacke.GladnaMacka = false;

                    }
                    else
                    {
                        KontrolaMacke.GladnaMacka = true;
                    }

                    if (energijaSpavacaSoba > 99)
                    {
                        KontrolaMacke.DaLiHoceDaSpava = false;
                    }
                    else
                    {
                        KontrolaMacke.DaLiHoceDaSpava = true;
                    }
                    if (energijaKuhinja >= 0)
                    {
                        float pomocnaCutof = energijaKuhinja;
                        pomocnaCutof = 1 - (pomocnaCutof / 100);
                        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                        kuhinjaCutof.SetFloat("_Cutoff", pomocnaCutof);
                    }

                    PodesiIkonicuKuhinja();

                    energijaKuhinjaText.text = (int)energijaKuhinja + "%";

                    PlayerPrefs.SetInt("EnergijaKuhinja", (int)energijaKuhinja);
                }
            }
            else
            {

                jednom5 = true;
            }
        }

        // ======================= ENERGIJA ZA KUPATILO ==========
        //====za povecavanje  kupatilo
        if (KontrolaMacke.DaLiJeUKupatilo == true)
        {
            // Bath gain runs only while DaLiJeOkupana is set, and the bath ends by clearing that
            // flag.
            if (KontrolaMacke.DaLiJeOkupana == true)
            {
                // There is no latch here, so the gain is one point per frame during each matching
                // one-second window.
                if (Mathf.RoundToInt(timerSpavacaSoba) % StepenPovecanjaEnergijeKupatilo == 0)
                {


                    energijaKupatilo = energijaKupatilo + 1;
                    // The bath stops when the gauge reaches staraEnergija + pomKupatilo / 2, using
                    // integer division. The range test matches only that exact value: baseline 41
                    // gives a gap of 59, half of it 29, and a target of 70.
                    if (energijaKupatilo >= (staraEnergija + pomKupatilo / 2) && energijaKupatilo < (staraEnergija + pomKupatilo / 2 + 1))
                    {

                        KontrolaMacke.DaLiJeOkupana = false;
                        // The next bath measures its half-gap from here: after a bath at 70 it
                        // ends at 85.
                        staraEnergija = energijaKupatilo;
                        pomKupatilo = 100 - energijaKupatilo;


                    }
                    // Reaching 100 also ends the bath and holds the gauge there.
                    if (energijaKupatilo >= 100)
                    {
                        energijaKupatilo = 100;
                        KontrolaMacke.DaLiJeOkupana = false;

                    }
                    if (energijaKupatilo > 49)
                    {
                        // Once the gauge is back above 49, the dirtiness message can go out again
                        // on the next fall.
                        porukaTraziDaKupa = true;
                        KontrolaMacke.TraziDaSeKupa = false;

                    }
                    else
                    {
                        KontrolaMacke.TraziDaSeKupa = true;
                    }

                    if (energijaSpavacaSoba > 99)
                    {
                        KontrolaMacke.DaLiHoceDaSpava = false;
                    }
                    else
                    {
                        KontrolaMacke.DaLiHoceDaSpava = true;
                    }
                    if (energijaKupatilo <= 100)
                    {
                        float pomocnaCutof = energijaKupatilo;
                        pomocnaCutof = 1 - (pomocnaCutof / 100);
                        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                        kupatiloCutof.SetFloat("_Cutoff", pomocnaCutof);
                    }

                    PodesiIkonicuKupatilo();

                    energijaKupatiloText.text = energijaKupatilo.ToString() + "%";

                    PlayerPrefs.SetInt("EnergijaKupatilo", energijaKupatilo);
                }
            }
        }
        //=== za smanjivanje jer nije u kupatilo
        else if (KontrolaMacke.DaLiJeUKupatilo == false)
        {
            // Away from the bath, the gauge loses one point per window and is clamped at 0.
            if (Mathf.RoundToInt(timerSpavacaSoba) % StepenSmanjivanjaEnergijeKupatilo == 0)
            {
                if (jednom6 == true)
                {
                    jednom6 = false;

                    energijaKupatilo = energijaKupatilo - 1;
                    if (energijaKupatilo <= 0) { energijaKupatilo = 0; }
                    if (energijaKupatilo > 49)
                    {
                        KontrolaMacke.TraziDaSeKupa = false;
                        porukaTraziDaKupa = true;

                    }
                    else
                    {
                        KontrolaMacke.TraziDaSeKupa = true;
                        // On the first point at or below 49, the KontrolaMacke object is told to
                        // check dirtiness. Later points stay silent until the gauge has been above
                        // 49 again.
                        if (porukaTraziDaKupa == true)
                        {
                            porukaTraziDaKupa = false;
                            GameObject.Find("KontrolaMacke").SendMessage("PodesiDaLiJePrljava");
                        }
                    }

                    if (energijaSpavacaSoba > 99)
                    {
                        KontrolaMacke.DaLiHoceDaSpava = false;
                    }
                    else
                    {
                        KontrolaMacke.DaLiHoceDaSpava = true;
                    }
                    if (energijaKupatilo >= 0)
                    {
                        float pomocnaCutof = energijaKupatilo;
                        pomocnaCutof = 1 - (pomocnaCutof / 100);
                        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
                        kupatiloCutof.SetFloat("_Cutoff", pomocnaCutof);
                    }


                    PodesiIkonicuKupatilo();

                    energijaKupatiloText.text = energijaKupatilo.ToString() + "%";

                    PlayerPrefs.SetInt("EnergijaKupatilo", energijaKupatilo);
                }
            }
            else
            {

                jednom6 = true;
            }
        }
    }

    /// <summary>
    /// Charges the time since the stored leave time against the bath gauge at one point per five
    /// whole minutes, so 37 minutes away take 7 points. The result is clamped to 0..100, drawn and
    /// saved.
    /// </summary>
    void PodesiKadPalisIgricuKupatilo()
    {

        DateTime vremeStop = DateTime.Now;
        // Reads the sleep-room leave time, as the kitchen and dress methods do. The key must hold
        // a ToBinary value written by an exit path before this runs.
        long temp = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeSpavacaSoba"));
        DateTime staroVremeOdavde = DateTime.FromBinary(temp);
        TimeSpan staroDodajOvde = vremeStop.Subtract(staroVremeOdavde);
        int kolikoMinutaProslo = (int)staroDodajOvde.TotalMinutes;

        // If the device clock is behind the stored time, the minutes are negative and the gauge
        // rises instead, up to the clamp at 100.
        energijaKupatilo = energijaKupatilo - ((kolikoMinutaProslo / 5));
        if (energijaKupatilo <= 0) { energijaKupatilo = 0; }
        if (energijaKupatilo >= 100) { energijaKupatilo = 100; }
        if (energijaKupatilo > 49)
        {
            KontrolaMacke.TraziDaSeKupa = false;
        }
        else
        {
            KontrolaMacke.TraziDaSeKupa = true;
        }



        float pomocnaCutof = energijaKupatilo;
        pomocnaCutof = 1 - (pomocnaCutof / 100);
        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
        kupatiloCutof.SetFloat("_Cutoff", pomocnaCutof);


        energijaKupatiloText.text = energijaKupatilo.ToString() + "%";
        PlayerPrefs.SetInt("EnergijaKupatilo", energijaKupatilo);

        PodesiIkonicuKupatilo();
    }

    /// <summary>
    /// Shows icon 0 above 49 and icon 1 otherwise, the same split every icon method uses.
    /// </summary>
    void PodesiIkonicuKupatilo()
    {
        if (energijaKupatilo > 49)
        {
            ikoniceKupatilo[0].SetActive(true);
            ikoniceKupatilo[1].SetActive(false);
        }
        else
        {
            ikoniceKupatilo[1].SetActive(true);
            ikoniceKupatilo[0].SetActive(false);
        }
    }

    /// <summary>
    /// The kitchen loses one point per two whole minutes away, so 37 minutes take 18 points.
    /// </summary>
    void PodesiKadPalisIgricuKuhinja()
    {
        DateTime vremeStop = DateTime.Now;
        long temp = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeSpavacaSoba"));
        DateTime staroVremeOdavde = DateTime.FromBinary(temp);
        TimeSpan staroDodajOvde = vremeStop.Subtract(staroVremeOdavde);
        int kolikoMinutaProslo = (int)staroDodajOvde.TotalMinutes;

        energijaKuhinja = energijaKuhinja - ((kolikoMinutaProslo / 2));
        // The 7 set here agrees with the formula below, which also gives 7 at 0 (114.5 / 15 =
        // 7.63).
        if (energijaKuhinja <= 0) { energijaKuhinja = 0; KontrolaMacke.kolikoDaJede = 7; };

        if (energijaKuhinja > 100) { energijaKuhinja = 100; }
        if (energijaKuhinja > 49)
        {
            KontrolaMacke.GladnaMacka = false;
        }
        else
        {
            KontrolaMacke.GladnaMacka = true;
        }

        KontrolaMacke.kolikoDaJede = (int)((114.5f - energijaKuhinja) / 15);
        float pomocnaCutof = energijaKuhinja;
        pomocnaCutof = 1 - (pomocnaCutof / 100);
        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
        kuhinjaCutof.SetFloat("_Cutoff", pomocnaCutof);


        energijaKuhinjaText.text = energijaKuhinja.ToString() + "%";
        PlayerPrefs.SetInt("EnergijaKuhinja", (int)energijaKuhinja);

        PodesiIkonicuKuhinja();
    }

    void PodesiIkonicuKuhinja()
    {

        if (energijaKuhinja > 49)
        {
            ikoniceKuhinja[0].SetActive(true);
            ikoniceKuhinja[1].SetActive(false);
        }
        else
        {
            ikoniceKuhinja[1].SetActive(true);
            ikoniceKuhinja[0].SetActive(false);
        }
    }

    /// <summary>
    /// The dress gauge loses one point per ten whole minutes away, so 37 minutes take 3. Unlike the
    /// other offline methods, it sets no KontrolaMacke flag.
    /// </summary>
    void PodesiKadPalisIgricuDressSoba()
    {
        DateTime vremeStop = DateTime.Now;
        long temp = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeSpavacaSoba"));
        DateTime staroVremeOdavde = DateTime.FromBinary(temp);
        TimeSpan staroDodajOvde = vremeStop.Subtract(staroVremeOdavde);
        int kolikoMinutaProslo = (int)staroDodajOvde.TotalMinutes;

        energijaSobaDress = energijaSobaDress - ((kolikoMinutaProslo / 10));
        if (energijaSobaDress <= 0) energijaSobaDress = 0;
        if (energijaSobaDress >= 100) energijaSobaDress = 100;

        float pomocnaCutof = energijaSobaDress;
        pomocnaCutof = 1 - (pomocnaCutof / 100);
        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
        sobaZaDressCutof.SetFloat("_Cutoff", pomocnaCutof);


        energijaSobaDressText.text = energijaSobaDress.ToString() + "%";
        PlayerPrefs.SetInt("EnergijaSobaDress", energijaSobaDress);

        PodesiIkonicuDressUpSoba();
    }

    void PodesiIkonicuDressUpSoba()
    {
        if (energijaSobaDress > 49)
        {
            ikoniceDressUpSoba[0].SetActive(true);
            ikoniceDressUpSoba[1].SetActive(false);
        }
        else
        {
            ikoniceDressUpSoba[1].SetActive(true);
            ikoniceDressUpSoba[0].SetActive(false);
        }
    }
    /// <summary>
    /// Moves the sleep gauge by the time away, according to how the cat was left. "ne" loses one
    /// point per five minutes, "da" gains two points per minute, and any other stored value leaves
    /// the gauge, its text and its saved value unchanged. Example: left asleep at 40 and back after
    /// 25 minutes gives 40 + 50 = 90.
    /// </summary>
    void PodesiKadPalisIgricuSpavacaSoba()
    {

        DateTime vremeStop = DateTime.Now;
        long temp = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeSpavacaSoba"));
        DateTime staroVremeOdavde = DateTime.FromBinary(temp);
        TimeSpan staroDodajOvde = vremeStop.Subtract(staroVremeOdavde);
        int kolikoMinutaProslo = (int)staroDodajOvde.TotalMinutes;

        string ostavljenDaspava = PlayerPrefs.GetString("OstavljenDaSpava");

        if (ostavljenDaspava == "ne")
        {

            energijaSpavacaSoba = energijaSpavacaSoba - ((kolikoMinutaProslo / 5));
            if (energijaSpavacaSoba > 49)
            {
                KontrolaMacke.SpavaJojSe = false;
            }
            else
            {
                KontrolaMacke.SpavaJojSe = true;
            }
            if (energijaSpavacaSoba <= 0) { energijaSpavacaSoba = 0; }
            if (energijaSpavacaSoba >= 100) { energijaSpavacaSoba = 100; }

            energijaSpavacaSobaText.text = (int)energijaSpavacaSoba + "%";
            PlayerPrefs.SetInt("EnergijaSpavacaSoba", (int)energijaSpavacaSoba);
        }
        else if (ostavljenDaspava == "da")
        {
            energijaSpavacaSoba = energijaSpavacaSoba + ((kolikoMinutaProslo) * 2);
            if (energijaSpavacaSoba > 49)
            {
                KontrolaMacke.SpavaJojSe = false;
            }
            else
            {
                KontrolaMacke.SpavaJojSe = true;
            }
            if (energijaSpavacaSoba <= 0) { energijaSpavacaSoba = 0; }
            if (energijaSpavacaSoba >= 100) { energijaSpavacaSoba = 100; }

            energijaSpavacaSobaText.text = (int)energijaSpavacaSoba + "%";
            PlayerPrefs.SetInt("EnergijaSpavacaSoba", (int)energijaSpavacaSoba);

        }




        float pomocnaCutof = energijaSpavacaSoba;
        pomocnaCutof = 1 - (pomocnaCutof / 100);
        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
        spavacaSobaCutof.SetFloat("_Cutoff", pomocnaCutof);

        if (energijaSpavacaSoba == 0)
        {
            KontrolaMacke.SpavaJojSe = true;
        }

        if (energijaSpavacaSoba > 99)
        {
            KontrolaMacke.DaLiHoceDaSpava = false;
        }
        else
        {
            KontrolaMacke.DaLiHoceDaSpava = true;
        }

        PodesiIkonicuSpavacaSoba();

        // Glavni gets the starting sleep value only when not coming back from a mini game
        // (kontrolaEkrana.izIgrica) and before any resume has happened.
        if (kontrolaEkrana.izIgrica == false && onResume == false) GameObject.Find("Glavni").SendMessage("EnergijaSpavacaSobaNaPocetku", (int)energijaSpavacaSoba);
    }

    void PodesiIkonicuSpavacaSoba()
    {
        if (energijaSpavacaSoba > 49)
        {
            ikoniceSpavaca[0].SetActive(true);
            ikoniceSpavaca[1].SetActive(false);
        }
        else
        {
            ikoniceSpavaca[1].SetActive(true);
            ikoniceSpavaca[0].SetActive(false);
        }
    }

    /// <summary>
    /// Entering a mini game without starting it adds 30. Starting one fills the gauge, since 100 is
    /// added and then clamped. Otherwise the gauge ages by one point per four whole minutes since
    /// the play-room leave time. Each bonus path clears the mini-game flags it used, so the bonus
    /// is given once.
    /// </summary>
    public void PodesiKadPalisIgriSobaIgra()
    {
        // Entering without playing gives +30; having played gives +100 whether or not the entry
        // flag is set.
        if (KontrolaMacke.UsaoUMiniIgricu == true && KontrolaMacke.PoceoDaIgraMiniIgricu == false)
        {
            KontrolaMacke.UsaoUMiniIgricu = false;

            energijaSobaIgra = energijaSobaIgra + 30;
            if (energijaSobaIgra <= 0) energijaSobaIgra = 0;
            if (energijaSobaIgra >= 100) energijaSobaIgra = 100;
            energijaSobazaIgranjeText.text = (int)energijaSobaIgra + "%";
            PlayerPrefs.SetInt("EnergijaSobaIgra", (int)energijaSobaIgra);
        }
        else if (KontrolaMacke.PoceoDaIgraMiniIgricu == true)
        {
            KontrolaMacke.PoceoDaIgraMiniIgricu = false;
            KontrolaMacke.UsaoUMiniIgricu = false;
            
            energijaSobaIgra = energijaSobaIgra + 100;
            if (energijaSobaIgra <= 0) energijaSobaIgra = 0;
            if (energijaSobaIgra > 100) energijaSobaIgra = 100;


            

            energijaSobazaIgranjeText.text = (int)energijaSobaIgra + "%";
            PlayerPrefs.SetInt("EnergijaSobaIgra", (int)energijaSobaIgra);

        }// Kada nije usao u minigricu i vratio se u glavnu so
        else
        {
            // Only this path reads the elapsed time, so a return from a mini game is not also
            // charged for the minutes away.
            DateTime vremeStop = DateTime.Now;
            long temp = Convert.ToInt64(PlayerPrefs.GetString("StaroVremeSobaIgra"));
            DateTime staroVremeOdavde = DateTime.FromBinary(temp);
            TimeSpan staroDodajOvde = vremeStop.Subtract(staroVremeOdavde);
            int kolikoMinutaProslo = (int)staroDodajOvde.TotalMinutes;

            // Example: 37 minutes away take 9 points.
            energijaSobaIgra = energijaSobaIgra - ((kolikoMinutaProslo / 4));
            if (energijaSobaIgra <= 0) energijaSobaIgra = 0;
            if (energijaSobaIgra >= 100) energijaSobaIgra = 100;

            energijaSobazaIgranjeText.text = (int)energijaSobaIgra + "%";
            PlayerPrefs.SetInt("EnergijaSobaIgra", (int)energijaSobaIgra);
        }

        float pomocnaCutof = energijaSobaIgra;
        pomocnaCutof = 1 - (pomocnaCutof / 100);
        if (pomocnaCutof <= 0.01) pomocnaCutof = 0.02f;
        sobaZaIgruCutof.SetFloat("_Cutoff", pomocnaCutof);

        PodesiIkonicuSobaZaIgru();
    }

    void PodesiIkonicuSobaZaIgru()
    {
        if (energijaSobaIgra > 49)
        {
            ikoniceSobaZaIgru[0].SetActive(true);
            ikoniceSobaZaIgru[1].SetActive(false);
        }
        else
        {
            ikoniceSobaZaIgru[1].SetActive(true);
            ikoniceSobaZaIgru[0].SetActive(false);
        }
    }

    void ZakaziNotifikacijuDressUp()
    {
        //===== Dress Up Notifikacija
        int brojSekundDress = (energijaSobaDress * 10 * 60) + 1;
        // The delay is the time the dress gauge needs to run out offline at one point per ten
        // minutes, plus one second, so 25 gives 15001 seconds. Unlike the other timed reminders,
        // no night shift is applied.
        Debug.Log(" Notifikacija trazi da se kupa" + brojSekundDress + " sec. ");
        string Notifikacija1;
        string jezik = PlayerPrefs.GetString("jezik");
        // Loads the text file for the chosen language from Resources/Notifikacije and reads a
        // child of the first XML node by fixed index. Each reminder uses its own indices, so the
        // files must keep that order.
        aset = (TextAsset)Resources.Load("Notifikacije/" + jezik);
        XmlDocument dokument = new XmlDocument();
        dokument.LoadXml(aset.ToString()); // load the file.
        XmlNode pare = (XmlNode)dokument.FirstChild;
        Notifikacija1 = pare.ChildNodes[3].InnerText;

        // Arabic text goes through ArabicFixer before it is handed to the activity.
        if (jezik == "Arapski")
        {
            Notifikacija1 = ArabicFixer.Fix(Notifikacija1);
        }


        // Calls the named method on the current Android activity with the text and the delay in
        // seconds; AndroidJavaClass needs the Android player.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("NotifDressUp", Notifikacija1, brojSekundDress);
            }
        }
    }

    /// <summary>
    /// Uses the text at child 7 and passes only the text: no delay and no Arabic fix.
    /// </summary>
    void ZakaziNotifikacijuNekolikoDana()
    {
        Debug.Log(" Notifikacija za nekoliko dana ");
        string Notifikacija1;
        string jezik = PlayerPrefs.GetString("jezik");
        aset = (TextAsset)Resources.Load("Notifikacije/" + jezik);
        XmlDocument dokument = new XmlDocument();
        dokument.LoadXml(aset.ToString()); // load the file.
        XmlNode pare = (XmlNode)dokument.FirstChild;
        Notifikacija1 = pare.ChildNodes[7].InnerText;

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("NotifzaNekolikoDana", Notifikacija1);
            }
        }
    }

    void ZakaziNotifikacijuKupatilo()
    {
        //===== Kupatilo Notifikacija
        int brojSekundiKupatilo = (energijaKupatilo * 5 * 60) + 1;

        // The delay is the time the bath gauge needs to run out offline at one point per five
        // minutes, plus one second, so 40 gives 12001 seconds.
        int satSada = System.DateTime.Now.Hour;
        // Night shift: if the current hour plus the whole hours of delay is 21 or more, or below
        // 8, twelve hours (43200 seconds) are added. Example: at 19:00 a 12001-second delay gives
        // 19 + 3 = 22, so it becomes 55201 seconds.
        if (satSada + ((brojSekundiKupatilo / 60) / 60) >= 21 || satSada + ((brojSekundiKupatilo / 60) / 60) < 8)
        {
            brojSekundiKupatilo = (energijaKupatilo * 5 * 60) + 1 + 43200;
        }
        else
        {
            brojSekundiKupatilo = (energijaKupatilo * 5 * 60) + 1;
        }
        Debug.Log(" Notifikacija trazi da se kupa" + brojSekundiKupatilo + " sec. ");
        string Notifikacija1;
        string jezik = PlayerPrefs.GetString("jezik");
        aset = (TextAsset)Resources.Load("Notifikacije/" + jezik);
        XmlDocument dokument = new XmlDocument();
        dokument.LoadXml(aset.ToString()); // load the file.
        XmlNode pare = (XmlNode)dokument.FirstChild;
        Notifikacija1 = pare.ChildNodes[9].InnerText;

        if (jezik == "Arapski")
        {
            Notifikacija1 = ArabicFixer.Fix(Notifikacija1);
        }


        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                currentActivity.Call("NotifKupatilo", Notifikacija1, brojSekundiKupatilo);
            }
        }
    }

    /// <summary>
    /// Chooses between the sleepy and wake-up reminders using OstavljenDaSpava; any other stored
    /// value schedules nothing.
    /// </summary>
    void ZakaziNotifikacijuSpavacaSoba()
    {
        string ostavljenDaSpava = PlayerPrefs.GetString("OstavljenDaSpava");

        //============= Spavaca soba notifikacija.1 Da Spava

        if (ostavljenDaSpava == "ne")
        {
            // Sleepy reminder: the time for the gauge to drain at one point per five minutes, with
            // no extra second, followed by the same night shift.
            int brojSekundiSpavaca = ((int)energijaSpavacaSoba * 5 * 60);


            int satSada = System.DateTime.Now.Hour;
            if (satSada + ((brojSekundiSpavaca / 60) / 60) >= 21 || satSada + ((brojSekundiSpavaca / 60) / 60) < 8)
            {
                brojSekundiSpavaca = (int)energijaSpavacaSoba * 5 * 60 + 43200;
            }
            else
            {
                brojSekundiSpavaca = (int)energijaSpavacaSoba * 5 * 60;
            }

            Debug.Log(" Notifikacija trazi da spava za " + brojSekundiSpavaca + " sec. ");
            string Notifikacija1;
            string jezik = PlayerPrefs.GetString("jezik");
            aset = (TextAsset)Resources.Load("Notifikacije/" + jezik);
            XmlDocument dokument = new XmlDocument();
            dokument.LoadXml(aset.ToString()); // load the file.
			XmlNode paree = (XmlNode)dokument.FirstChild;
			Notifikacija1 = paree.ChildNodes[6].InnerText;

            if (jezik == "Arapski")
            {
                Notifikacija1 = ArabicFixer.Fix(Notifikacija1);
            }


            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("NotifSpavacaSobaDaSpava", Notifikacija1, brojSekundiSpavaca);
                }
            }
        }
        else if (ostavljenDaSpava == "da")
        {
            // Wake-up reminder: the gauge gains two points per minute asleep, or 30 seconds a
            // point, so (100 − gauge + 1) × 30 is the time to full plus one point. A gauge of 40
            // gives 61 × 30 = 1830 seconds.
            int brojSekundiSpavaca = (100 - (int)energijaSpavacaSoba + 1) * 30;

            int satSada = System.DateTime.Now.Hour;
            if (satSada + ((brojSekundiSpavaca / 60) / 60) >= 21 || satSada + ((brojSekundiSpavaca / 60) / 60) < 8)
            {
                brojSekundiSpavaca = (100 - (int)energijaSpavacaSoba + 1) * 30 + 43200;
            }
            else
            {
                brojSekundiSpavaca = (100 - (int)energijaSpavacaSoba + 1) * 30;
            }

            Debug.Log(" Notifikacija trazi da se probudi za " + brojSekundiSpavaca + " sec. ");
            string Notifikacija1;
            string jezik = PlayerPrefs.GetString("jezik");
            aset = (TextAsset)Resources.Load("Notifikacije/" + jezik);
            XmlDocument dokument = new XmlDocument();
            dokument.LoadXml(aset.ToString()); // load the file.
			XmlNode paree = (XmlNode)dokument.FirstChild;
			Notifikacija1 = paree.ChildNodes[5].InnerText;

            if (jezik == "Arapski")
            {
                Notifikacija1 = ArabicFixer.Fix(Notifikacija1);
            }


            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    currentActivity.Call("NotifSpavacaSobaDaUstane", Notifikacija1, brojSekundiSpavaca);
                }
            }
        }
    }

    

    void ZakaziNotifikacijuSobaZaIgru()
    {
        //===== Notifikacija Soba za igru
        int brojSekundiZaIgru = ((int)energijaSobaIgra * 4 * 60) + 1;
        // The delay matches the play gauge's offline loss of one point per four minutes, plus one
        // second, so 30 gives 7201 seconds; the night shift follows.
        int satSada = System.DateTime.Now.Hour;
        if (satSada + ((brojSekundiZaIgru / 60) / 60) >= 21 || satSada + ((brojSekundiZaIgru / 60) / 60) < 8)
        {
            brojSekundiZaIgru = ((int)energijaSobaIgra * 4 * 60) + 1 + 43200;
        }
        else
        {
            brojSekundiZaIgru = ((int)energijaSobaIgra * 4 * 60) + 1;
        }
        Debug.Log(" Notifikacija trazi da se igra " + brojSekundiZaIgru + " sec. ");
        string Notifikacija1;

        string jezik = PlayerPrefs.GetString("jezik");
        aset = (TextAsset)Resources.Load("Notifikacije/" + jezik);
        XmlDocument dokument = new XmlDocument();
        dokument.LoadXml(aset.ToString()); // load the file.
        XmlNode pare = (XmlNode)dokument.FirstChild;
        // Random.Range with int bounds excludes 3, so one of three texts is picked: 0 takes child
        // 1, 1 takes child 0 and 2 takes child 2.
        int izborPoruke = UnityEngine.Random.Range(0, 3);
        if (izborPoruke == 0)
        {
            Notifikacija1 = pare.ChildNodes[1].InnerText;

        }
        else if (izborPoruke == 1)
        {
            Notifikacija1 = pare.ChildNodes[0].InnerText;
        }
        else
        {
            Notifikacija1 = pare.ChildNodes[2].InnerText;
        }

        if (jezik == "Arapski")
        {
            Notifikacija1 = ArabicFixer.Fix(Notifikacija1);
        }


        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                currentActivity.Call("NotifSobaZaIgru", Notifikacija1, brojSekundiZaIgru);
            }
        }
    }

    void ZakaziNotifikacijuKuhinja()
    {
        //===== Kuhinja notifikacija
        int brojSekundiKuhinja = ((int)energijaKuhinja * 2 * 60) + 1;
        // The delay matches the kitchen's offline loss of one point per two minutes, plus one
        // second, so 20 gives 2401 seconds.
        int satSada = System.DateTime.Now.Hour;
        if (satSada + ((brojSekundiKuhinja / 60) / 60) >= 21 || satSada + ((brojSekundiKuhinja / 60) / 60) < 8)
        {
            brojSekundiKuhinja = ((int)energijaKuhinja * 2 * 60) + 1 + 43200;
        }
        else
        {
            brojSekundiKuhinja = ((int)energijaKuhinja * 2 * 60) + 1;
        }

        Debug.Log(" Notifikacija trazi da jede " + brojSekundiKuhinja + " sec. ");
        string Notifikacija1;
        string jezik = PlayerPrefs.GetString("jezik");
        aset = (TextAsset)Resources.Load("Notifikacije/" + jezik);
        XmlDocument dokument = new XmlDocument();
        dokument.LoadXml(aset.ToString()); // load the file.
        XmlNode pare = (XmlNode)dokument.FirstChild;
        // Range(0, 2) yields 0 or 1: 1 takes child 8 and 0 takes child 4.
        int izborPoruke = UnityEngine.Random.Range(0, 2);
        if (izborPoruke == 1)
        {
            Notifikacija1 = pare.ChildNodes[8].InnerText;

        }
        else
        {
            Notifikacija1 = pare.ChildNodes[4].InnerText;
        }


        if (jezik == "Arapski")
        {
            Notifikacija1 = ArabicFixer.Fix(Notifikacija1);
        }


        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                currentActivity.Call("NotifKuhinja", Notifikacija1, brojSekundiKuhinja);
            }
        }
    }

	/// <summary>
	/// On pause (arg true) it stores the same exit state as the back key and, unless
	/// Komunikacija.pozvaneReklame is set, replaces the reminders; it does not quit. On resume (arg
	/// false) it reloads each saved gauge, charges the time away and then clears pozvaneReklame.
	/// </summary>
	void OnApplicationPause(bool arg){	
		if (onapppause == true) {
			if (arg == true) {
				//Proveri da li je macka trenutno na kraju igre u spavacoj sobi
				if (KontrolaMacke.DaliSpava == true) {
					PlayerPrefs.SetString ("OstavljenDaSpava", "da");


				} else {
					PlayerPrefs.SetString ("OstavljenDaSpava", "ne");
				}
				Debug.Log (" Izalimz iz Igre osavljen da spava  " + PlayerPrefs.GetString ("OstavljenDaSpava") + " energija je " + PlayerPrefs.GetInt ("EnergijaSpavacaSoba"));
				PlayerPrefs.SetString ("StaroVremeSpavacaSoba", DateTime.Now.ToBinary ().ToString ());
				PlayerPrefs.SetString ("StaroVremeSobaIgra", DateTime.Now.ToBinary ().ToString ());
				PlayerPrefs.SetString ("StaroVremeSobaDress", DateTime.Now.ToBinary ().ToString ());
				PlayerPrefs.SetString ("StaroVremeKuhinja", DateTime.Now.ToBinary ().ToString ());
				PlayerPrefs.SetString ("StaroVremeKupatilo", DateTime.Now.ToBinary ().ToString ());

				// While pozvaneReklame is set, the leave times are still stored, but old reminders
				// are kept and no new ones are scheduled.
				if(Komunikacija.pozvaneReklame == false)
				{
					if(GameObject.Find("Komunikacija") != null) GameObject.Find("Komunikacija").SendMessage("ObrisiStareNotif");

	                // Same reminder priority as the back-key path in Update.
	                if (PlayerPrefs.GetString("OstavljenDaSpava") == "da")
	                {
	                    ZakaziNotifikacijuSpavacaSoba();
	                }
	                else if (energijaKuhinja < 10)
	                {
	                    ZakaziNotifikacijuKuhinja();
	                }
	                else if (energijaKuhinja > 10 && energijaKupatilo < 10)
	                {
	                    ZakaziNotifikacijuKupatilo();
	                }
	                else if (energijaKuhinja > 10 && energijaKupatilo > 10 && energijaSpavacaSoba < 10)
	                {
	                    ZakaziNotifikacijuSpavacaSoba();
	                }
	                else if (energijaKuhinja > 10 && energijaKupatilo > 10 && energijaSpavacaSoba > 10 && energijaSobaIgra < 10)
	                {
	                    ZakaziNotifikacijuSobaZaIgru();
	                }
	                else if (energijaKuhinja > 10 && energijaKupatilo > 10 && energijaSpavacaSoba > 10 && energijaSobaIgra > 10)
	                {
	                    ZakaziNotifikacijuSobaZaIgru();
	                    
	                }
	                ZakaziNotifikacijuNekolikoDana();

				}
			}

			if (arg == false) {
				// Marks that a resume happened, which stops the sleep offline method from sending
				// its starting value to Glavni from now on.
				onResume = true;
				Debug.Log ("****** Vraca se u IGRU ***** ");

					// Skipped during the tutorial. The reload starts from the saved whole numbers,
					// so any fractional part of the float gauges is dropped. Each method then ages
					// its gauge from the leave time stored on pause.
					if (blokadaPriUlasku == true && tutorijalUklj == false)
					{
					int sacuvanaSpavaca = PlayerPrefs.GetInt ("EnergijaSpavacaSoba");
					energijaSpavacaSoba = sacuvanaSpavaca;
					PodesiKadPalisIgricuSpavacaSoba ();

					int sacuvanaIgra = PlayerPrefs.GetInt ("EnergijaSobaIgra");
					energijaSobaIgra = sacuvanaIgra;
					PodesiKadPalisIgriSobaIgra ();

					int sacuvanaDress = PlayerPrefs.GetInt ("EnergijaSobaDress");
					energijaSobaDress = sacuvanaDress;
					PodesiKadPalisIgricuDressSoba ();

					int sacuvanaKuhinja = PlayerPrefs.GetInt ("EnergijaKuhinja");
					energijaKuhinja = sacuvanaKuhinja;
					PodesiKadPalisIgricuKuhinja ();

					int sacuvanaKupatilo = PlayerPrefs.GetInt ("EnergijaKupatilo");
					energijaKupatilo = sacuvanaKupatilo;
					PodesiKadPalisIgricuKupatilo ();
					}

				// Cleared on every resume, so the next pause schedules reminders again unless the
				// flag has been set again by then.
				Komunikacija.pozvaneReklame = false;

			}
		}
	}
}
