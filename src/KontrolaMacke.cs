/*
 * Turns mouse or touch input into a virtual cat's reactions. On press, Update raycasts and sets
 * one gesture flag: head, belly, empty-space swipe or food drag. On release, the matching handler
 * runs, or the code treats it as a tap when press and release hit the same collider name.
 * Reactions go through PustiAnimaciju, which sets the Animator integer and restarts the named
 * coroutine Cekaj. Cekaj waits out the clip length from DuzineAnimacije, returns the cat to state
 * 1 and may show SlushanjeObjekat. Public static flags carry room and mood state shared with other
 * scripts, such as hunger, sleep and whether the cat wants to play.
 */
using UnityEngine;
using System.Collections;
using ArabicSupport; 
using System;
using System.Collections.Generic;
public class KontrolaMacke : MonoBehaviour
{
	/// <summary>
	/// When false, taps on the body and empty-space swipes are ignored on press, and a release on
	/// most named objects plays the refusal sequence instead; food can still be picked up.
	/// </summary>
	public static bool DaliHoceDaSeIgra=true;
	public static bool DaLiHoceDaSpava=true;
	public ZvuciSve ctrlZvuka;
	public GameObject Muve;
	public GameObject  OblacicGladnaMacka;
	public GameObject SlushanjeObjekat;
	public  Animator MackaAnim;
	/// <summary>
	/// Clip length in seconds, indexed by the number given to PustiAnimaciju; 40 is the largest
	/// such number here, so it needs at least 41 entries.
	/// </summary>
	public float[] DuzineAnimacije;
	int AnimBrojkaPricanje;
	int AnimBrojkaAnimacije;


	/// <summary>
	/// Gate for Cekaj showing SlushanjeObjekat; cleared by every gesture start and set again when
	/// the cat is idle.
	/// </summary>
	bool MozeSlushanje;

	/// <summary>
	/// The Poceo flags are set on press and checked on release in a fixed order (head, swipe, food,
	/// belly), so only one release handler runs.
	/// </summary>
	bool PoceoSwipe;
	bool PoceoStomak;
	bool PoceoGlavu;
	bool Spavanje;
	 bool PoceoRuka;
	public static bool PodigoHranu;
	/// <summary>
	/// True while the button stays down after pressing the belly; ProveriSwipeStomaka reads it 0.3
	/// s later to choose between a belly swipe and purring.
	/// </summary>
	bool drziPristisnuto;

	/// <summary>
	/// Screen positions in pixels; a swipe is any move past Sirina / 5 on either axis.
	/// </summary>
	Vector3 PozicijaMisPocetna = new Vector3 (0, 0, 0);
	Vector3 PozicijaMisKrajnja = new Vector3 (0, 0, 0);
	/// <summary>
	/// Captured once in Start; on a 1080 px wide screen the swipe threshold is 216 px, used for
	/// vertical moves too.
	/// </summary>
	float Sirina;
    /// <summary>
    /// Counts hits and slaps; when it reaches 3, Glava starts LJutiSe, which resets it to 0.
    /// </summary>
    int udaranjeBrojac = 0;
	public static bool DaliSpava;
	public static bool SpavaJojSe;
	public static bool SobaZaIgruiKadJeMazis;

	public static bool PoceoDaIgraMiniIgricu;
	public static bool UsaoUMiniIgricu;
	public static bool DaLiJeUDressUPSoba;
	public static bool DaLiJePromenioJednuKombinaciju;

	public static bool Kuhinja;
	public static bool PojeoHranu;
	public static bool GladnaMacka;
	public static bool DaLiJeUKupatilo;
	public static bool TraziDaSeKupa;
	public static  bool DaLiJeOkupana;

	public static bool hoceDaseIgra;
	public static bool HoceDaSePreslvlaci;
	public static bool AktivanSettingsEkran;
	public static bool USpavacojSobi;
    public static bool UzeoTus;
    public static bool ImaPenu;
    public static bool aktivnidodatniekrani;
    public static bool paliMiniGamesizLevoMenija;
    public static bool hocedaIgraMiniIgrice;
    public static bool GlavnaSoba;
	public static bool MuzickaSoba;
	public static bool klavirSoba;
    public static bool zoviLeaderBoard;
	
	/// <summary>
	/// Name of the collider hit on press, or empty; the release compares its own hit against it.
	/// </summary>
	string rez = string.Empty;
	/// <summary>
	/// Set elsewhere; 0 makes the cat refuse dragged food.
	/// </summary>
	public static int kolikoDaJede;
	public static bool stomakZaTutorijal;
	  int pojedenaHrana;
	public GameObject efekatPapricica;
	public Material MackaMat;
	public static bool PaliNovuHranu=true;

	bool PoceoHrana;
	bool VratiHranu;

	public GameObject UstaTacka;
	GameObject Hrana1;
	/// <summary>
	/// Mouth opening from 0 to 1, computed from the food's distance to UstaTacka while dragging.
	/// </summary>
	float OtvaranjeHrana;
	Vector3 PocetnaPozHrana;
	public Transform HolderHranaSve;

	/// <summary>
	/// Per-frame tint targets for MackaMat, switched by PromeniBoju.
	/// </summary>
	bool KaCrveno;
	bool KaBelo;

	bool necevisedaJede;

	/// <summary>
	/// False blocks the tap, head, belly and swipe reactions; set back to true by Cekaj, LJutiSe or
	/// OmoguciKlik.
	/// </summary>
	bool mozeanimacija=true;
	/// <summary>
	/// Keeps the refusal sequence from overlapping itself; VratiNaTrue sets it back.
	/// </summary>
	bool jednomPustiDaNecedaSeIgra=true;
	bool trakaSaHranom=true;
	/// <summary>
	/// Lets the refusal reaction to a dragged food play once per drag; ZavrshiHrana rearms it.
	/// </summary>
	bool animacijaDaNeceDaJede=true;
	bool hranaZatutorijal;

	/// <summary>
	/// Incremented by every PustiAnimaciju call and read on release to set hocedaIgraMiniIgrice.
	/// </summary>
	int brojac; 
	// Use this for initialization
	void Start ()
	{
		
		Sirina = Screen.width;
		AnimBrojkaAnimacije = Animator.StringToHash ("MackaAnimacija");
		AnimBrojkaPricanje = Animator.StringToHash ("PricanjeFloat");
		// Started by name so the many StopCoroutine("Cekaj") calls can cancel it.
		StartCoroutine ("Cekaj",2f);
		// Once the tutorial key exists, eaten slots can be refilled through DodajNovuHranu.
		if(PlayerPrefs.HasKey("tutorijal")==true){
			trakaSaHranom=false;
			PaliNovuHranu = true;


		}
	}

	public void PodesiDaLiJePrljava(){
		
		// Values of 50 or less show the flies; nothing here hides them again.
		if(PlayerPrefs.GetInt("EnergijaKupatilo")<51){

			Muve.SetActive(true);}else{
		}
	}

	public void TrakaSahranom(){
		
		trakaSaHranom=false;
	}
	/// <summary>
	/// Hides every food child and shows only child 1 with its kuhinjaHrana disabled, so the holder
	/// needs at least two children.
	/// </summary>
	public void PodesiKuhinjuZaTutorijal(){
		for(int i=0;i<HolderHranaSve.childCount;i++){
			HolderHranaSve.GetChild(i).gameObject.SetActive(false);
		    
		}
		HolderHranaSve.GetChild(1).gameObject.SetActive(true);
		HolderHranaSve.GetChild(1).GetComponent<kuhinjaHrana>().enabled=false;


	
		hranaZatutorijal=true;

	}
	public void PodesiKuhinjiNormalno(){
		
		for(int i=0;i<3;i++){

		}

	}
	// Update is called once per frame
	void Update ()
	{if (Input.GetMouseButtonDown (0)) {
			PozicijaMisPocetna = Input.mousePosition;
			MozeSlushanje = false;
			SlushanjeObjekat.SetActive (false);
			// Empty when nothing is hit within 50 units, which counts as empty space for swipes.
			rez = RaycastFunct (Input.mousePosition);
				

				if (DaliHoceDaSeIgra)
				{
					if (rez == "StomakKol")
					{if(mozeanimacija==true){
							// The belly press is resolved 0.3 s later, as a swipe or a purr,
							// depending on movement and whether the button is still held.
							StartCoroutine("ProveriSwipeStomaka");
							drziPristisnuto = true;
						}
					} else if (rez.Contains ("GlavaKol"))
					{if(mozeanimacija==true){
							PoceoGlavu = true;
						}
					} else if (rez == string.Empty)
					{if(mozeanimacija==true){
							PocniSwipe ();
						}
					}
				} else
				{

				}
				// Food pickup does not depend on DaliHoceDaSeIgra; any hit name containing "Hrana"
				// starts a drag.
				if (rez.Contains ("Hrana"))
				{
					if(kolikoDaJede==0){
						necevisedaJede=true;
					}else{
						necevisedaJede=false;}

					PocniHrana ();
				}
			
	} else if (Input.GetMouseButtonUp (0)) {
			SobaZaIgruiKadJeMazis=false;
			drziPristisnuto = false;


			PozicijaMisKrajnja = Input.mousePosition;
			if (PoceoGlavu)
			{
				Glava ();
			} else if (PoceoSwipe)
			{
				ZavrshiSwipe ();
			} else if (PoceoHrana)
			{
				// A refused drag always returns; otherwise the cat eats only at an opening of 0.5
				// or more. For example, a distance of 0.2 gives 0.6 and the cat eats, while 0.3
				// gives 0.4 and the food returns.
				if (necevisedaJede)
				{
					ZavrshiHrana ();
					Debug.Log("------Vrati VISE NECE DA JEDE Hranu-----------"+kolikoDaJede);

				} else if (OtvaranjeHrana < 0.5f)
				{
					ZavrshiHranaKadJeDaleko ();Debug.Log("------Vrati Hranu-----------");

				} else
				{
					PojediHranu ();Debug.Log("------Pojedi Hranu-----------");
                   
				}
			} else if (PoceoStomak)
			{
				ZavrsiStomak ();
			} else
			{
				// Counts as a tap only when the release hits the same name as the press.
				string rez1 = RaycastFunct (Input.mousePosition);

				if (rez == rez1)
				{
					if (DaliHoceDaSeIgra)
					
					{

						if(mozeanimacija==true){
						if (rez1 == "NogaKol")
						{
							PustiAnimaciju (30);
							StartCoroutine (PustiZvukSakashnjenjem (0.2f, 7));
						} else if (rez1 == "LevaRukaKol")
						{
							PustiAnimaciju (28);
							PustiZvuk (27);
						} else if (rez1 == "DesnaRukaKol")
						{
							PustiAnimaciju (29);
							PustiZvuk (27);
						} else if (rez1 == "StomakKol" && !drziPristisnuto)
						{
							Debug.Log("TAP PO STOMAKU ANIMCIJA grebe ekran ili golicanje");
							// Range(0, 2) on ints returns 0 or 1, so the two tickle reactions 21
							// and 22 are equally likely; state 1 is set first and the chosen one
							// follows after 0.01 s.
							int rand = UnityEngine.Random.Range (0, 2);
							int rand1;
							
							if (rand == 1)
							{
								rand1 = 21;
							} else
							{
								rand1 = 22;
							}
							
							PustiAnimaciju (1);
							StartCoroutine (AnimacijaStomakZbogPreklapanja (rand1));
							PoceoStomak = false;
						}}
					} else
					{
						// Refusal plays only for named objects outside the excluded name
						// fragments, and only while no settings or extra screen is open.
						if (!rez1.Contains ("Dugme") && rez1 != string.Empty && !rez1.Contains ("pod") && !rez1.Contains ("Tus") && !rez1.Contains ("Sundjer"))
						{if(AktivanSettingsEkran==false && aktivnidodatniekrani==false && !rez1.Contains("GameObject") &&  !rez1.Contains("blokada") && !rez1.Contains("Col") && !rez1.Contains("Slavina") && !rez1.Contains("Krevet") && !rez1.Contains("ColCarrols")){
						Debug.Log(rez1);
							PustiAnimacijuKadNeceDaSeIgra ();}
						}
					}
				}
			}
            // After the tutorial, any release where brojac is a multiple of 5 (0 included) sets
            // the flag; nothing here clears it.
            if (PlayerPrefs.HasKey("tutorijal") && (brojac % 5 == 0))
            {
                hocedaIgraMiniIgrice = true;
            }
            else
            {
            }
         
		}
		if (PoceoHrana)
		{
			// Converts the pointer to world space at that distance from the camera; the food keeps
			// its own z.
			Vector3 hranaPosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 8.823821f));
			
			float x = hranaPosition.x;
			float y = hranaPosition.y;
			Hrana1.transform.position = new Vector3 (x, y, Hrana1.transform.position.z);
			float udaljenost = Vector2.Distance (new Vector2 (Hrana1.transform.position.x,Hrana1.transform.position.y), new Vector2 (UstaTacka.transform.position.x, UstaTacka.transform.position.y));
			udaljenost = Mathf.Abs (udaljenost);
			// kolikoDaJede can drop to 0 mid-drag; this switches to refusal and stops new food
			// being offered.
			if(kolikoDaJede==0){
				necevisedaJede=true;
				PaliNovuHranu=false;
			}
			if (necevisedaJede==false)
			{
				
				// Distance 0 gives 1 and 0.5 or more gives 0; 0.25 gives 0.5.
				OtvaranjeHrana = (1 - Mathf.Clamp (udaljenost / 0.5f, 0, 1));
				MackaAnim.SetFloat ("JedeFloat", OtvaranjeHrana);
			} else if(animacijaDaNeceDaJede==true)
			{animacijaDaNeceDaJede=false;
				StartCoroutine (PustiZvukSakashnjenjem (0.3f, 23));
				ctrlZvuka.ZaustaviZvuk ();
				MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
				StartCoroutine (PustiPremium (12));
			}
		}
		if (VratiHranu)
		{

			// Moves 0.05 units per frame, so the return speed depends on frame rate; within 0.001
			// of the slot the drag state is cleared.
			Hrana1.transform.position = Vector3.MoveTowards (Hrana1.transform.position, PocetnaPozHrana, 0.05f);
			if (Vector3.Distance (Hrana1.transform.position, PocetnaPozHrana) < 0.001f)
			{
				VratiHranu = false;
				PodigoHranu = false;
				MozeSlushanje = true;
			}
		}
		if (KaCrveno)
		{
			// Moves slowly toward red and about four times faster back to white, one Lerp step per
			// frame.
			MackaMat.color = Color.Lerp (MackaMat.color, Color.red, 0.005f);
		} else if (KaBelo)
		{
			MackaMat.color = Color.Lerp (MackaMat.color, Color.white, 0.021f);
		}
	}

	IEnumerator AnimacijaStomakZbogPreklapanja(int arg){
		yield return new WaitForSeconds(0.01f);
		PustiAnimaciju (arg);
		
		if (arg == 21)
		{
			StartCoroutine (PustiZvukSakashnjenjem (0.2f, 26));
		} else if (arg == 22)
		{
			PustiZvuk (25);
		}
	}
	public void PocniHrana ()
	{
		MozeSlushanje = false;
		
		// Looks up the food by its hit name, so the name must be unique in the scene.
		Hrana1 = GameObject.Find (rez);
		MozeSlushanje = false;
		PoceoHrana = true;
		PodigoHranu = true;
		// Picks the return point by slot name (x = -0.45, 0 or 0.45); a name matching no slot
		// keeps the previous point.
		if (Hrana1.name.Contains ("HranaPrviSlot"))
		{
			PocetnaPozHrana = new Vector3 (-0.45f, 0.57f, -0.5f);
		} else if (Hrana1.name.Contains ("HranaDrugiSlot"))
		{
			PocetnaPozHrana = new Vector3 (0, 0.57f, -0.5f);
		} else if (Hrana1.name.Contains ("HranaTreciSlot"))
		{
			PocetnaPozHrana = new Vector3 (0.45f, 0.57f, -0.5f);

		}
		// Cancels Cekaj so the idle reset does not override eating state 36.
		StopCoroutine ("Cekaj");
		if(!necevisedaJede){
			MackaAnim.SetInteger (AnimBrojkaAnimacije, 36);}
		
	}

	/// <summary>
	/// Timeline: at 0 s, red and the effect start; at 1 s, sound 24 plays; at 2.5 s, the tint heads
	/// back to white; at 4.5 s, the effect turns off.
	/// </summary>
	IEnumerator PromeniBoju ()
	{
		KaCrveno = true;
		efekatPapricica.SetActive (true);
		yield return new WaitForSeconds (1f);
		PustiZvuk (24);
		yield return new WaitForSeconds (1.5f);
		KaCrveno = false;
		KaBelo = true;
		yield return new WaitForSeconds (2);
		efekatPapricica.SetActive (false);
		KaBelo = false;

	}
	/// <summary>
	/// Re-enables kuhinjaHrana on the slot child named in rez (index 0, 1 or 2), only after the
	/// tutorial strip is off and while the cat still eats.
	/// </summary>
	void DodajNovuHranu(){
		if(trakaSaHranom==false){
			if(necevisedaJede==false){
		
		int indx = 100;
		if(rez.Contains("PrviSlot")){
			indx=0;
		}else if(rez.Contains("DrugiSlot")){
			indx=1;
		}else if(rez.Contains("TreciSlot")){
			indx=2;
		}
       HolderHranaSve.GetChild(indx).GetComponent<kuhinjaHrana>().enabled=true;}}
	}

	public void PojediHranu ()
	{
		bool boja=false;
		MozeSlushanje = true;
		PoceoHrana = false;
		Hrana1.SetActive (false);
		// Foods named with the 777 suffix start the tint and always take the eating branch, even
		// when kolikoDaJede is 0.
		if (Hrana1.name == "HranaTreciSlot777" ||Hrana1.name == "HranaPrviSlot777" || Hrana1.name == "HranaDrugiSlot777")
		{boja=true;
			StartCoroutine ("PromeniBoju");
		}
        PodigoHranu = false;
        pojedenaHrana++;
		if(kolikoDaJede==0 && boja==false){
			necevisedaJede=true;
			PaliNovuHranu=false;
		}else{
			PojeoHranu = true;
			StartCoroutine ("Jede");
		}


		MozeSlushanje=true;
		DodajNovuHranu();
	}

	/// <summary>
	/// Plays eating state 40, waits 3.3 s when kolikoDaJede is 1 and 1.1 s otherwise, then sends
	/// tutorial step 4 to the object named "Glavni".
	/// </summary>
	IEnumerator Jede ()
	{
		PustiAnimaciju (40);
		PustiZvuk (2);if(kolikoDaJede==1){
			yield return new WaitForSeconds (2.2f);
		}
		yield return new WaitForSeconds (1.1f);
		GameObject.Find("Glavni").SendMessage("ProveriTutorijal",4);
		trakaSaHranom=false;

	}

	IEnumerator NeceDaJede(){
		if(animacijaDaNeceDaJede){
			animacijaDaNeceDaJede=false;
			PustiAnimaciju(12);
		}

		yield return new WaitForSeconds(0.05f);

	}

	/// <summary>
	/// A food dropped too far away returns and resets the cat to state 1; the refusal case instead
	/// rearms the refusal reaction.
	/// </summary>
	void ZavrshiHranaKadJeDaleko ()
	{
		PoceoHrana = false;
		VratiHranu = true;
		MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
	}

	public void ZavrshiHrana ()
	{
		PoceoHrana = false;
		VratiHranu = true;
		animacijaDaNeceDaJede=true;
	}

	/// <summary>
	/// Holding the belly starts purr state 19 and sound loop 10; Cekaj is stopped so the purr is
	/// not reset, and ZakasniStomakGlava later stops the loop.
	/// </summary>
	void PocniPredenje ()
	{
		MozeSlushanje = false;
		SobaZaIgruiKadJeMazis=true;
		Debug.Log ("Poceo stomak PREDE");
		PoceoStomak = true;
		StopCoroutine ("Cekaj");
		MackaAnim.SetInteger (AnimBrojkaAnimacije, 19);
		PustiLoop (10);
	}

	void ZavrsiStomak ()
	{
		PoceoStomak = false;
		StartCoroutine ("ZakasniStomakGlava");
		// The tutorial flag is used once; step 1 is sent 1 s later.
		if(stomakZaTutorijal){
			stomakZaTutorijal=false;
			StartCoroutine("TerajDaljeTut");
		}
	}

	IEnumerator TerajDaljeTut(){
		yield return new WaitForSeconds(1);
		GameObject.Find("Glavni").SendMessage("ProveriTutorijal",1);
	}

	IEnumerator ProveriSwipeStomaka ()
	{
		yield return new WaitForSeconds (0.3f);
		PozicijaMisKrajnja = Input.mousePosition;
		// A release before 0.3 s clears drziPristisnuto, so neither branch runs and the release is
		// handled as a belly tap.
		if (IspitivanjeSvajpa ())
		{
			PocniStomak ();
		} else if (drziPristisnuto)
		{
			PocniPredenje ();
		}
	}

	IEnumerator DirektUGlavu ()
	{
		yield return new WaitForSeconds (0.01f);
		PustiAnimaciju(27);
		PustiZvuk(20);
		udaranjeBrojac++;
	}

	/// <summary>
	/// Handles a release after a head press. Without movement, a slap plays only when rez is
	/// exactly "GlavaKol". Horizontal swipes play 25 or 26 and count as hits. Vertical swipes only
	/// clear PoceoGlavu.
	/// </summary>
	public void Glava()
	{
		
		// On the third hit or slap, the cat reacts angrily instead. mozeanimacija stays false
		// until LJutiSe has run for 1.3 s, so taps on the head, legs, arms, belly and empty space
		// are ignored meanwhile.
		if (udaranjeBrojac == 3 && drziPristisnuto==false)
		{
			
			mozeanimacija=false;
			StartCoroutine ("LJutiSe");

		}else if (IspitivanjeSvajpa () == false)
		{Debug.Log("Nije SWAJP GLAVE Udarac u glavu");
			if (rez == "GlavaKol")
			{
				
				ctrlZvuka.ZaustaviZvuk ();
				MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
				StartCoroutine (VisestrukeAnimacije (27, 0.01f));
			
			}
			
		} else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x > (Sirina / 5))
		{
			Debug.Log("SWIPE LEVO");
			PustiAnimaciju (25);
			PustiZvuk (8);
			udaranjeBrojac++;

		} else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -(Sirina / 5))
		{
			Debug.Log("SWIPE DESNO");
			PustiAnimaciju (26);
			PustiZvuk (8);
			udaranjeBrojac++;
		}

		PoceoGlavu = false;
	}
	

	IEnumerator LJutiSe ()
	{ 
		// The anger reaction starts 0.3 s after the third hit and also resets the hit count.
		yield return new WaitForSeconds (0.3f);
		udaranjeBrojac = 0;
		PustiAnimaciju (24);
		PustiZvuk (9);
		yield return new WaitForSeconds (1f);
		mozeanimacija = true;
	}

	public void PocniSwipe ()
	{
		Debug.Log ("Poceo swipe");
		PozicijaMisPocetna = Input.mousePosition;
		PoceoSwipe = true;
	
	}

	/// <summary>
	/// Horizontal swipes on "GlavaSamar" slap and count a hit; other horizontal swipes play 20.
	/// Vertical moves play 23, and a tap without movement restarts Cekaj with 1 s while
	/// MozeSlushanje is set.
	/// </summary>
	public void ZavrshiSwipe ()
	{
		PozicijaMisKrajnja = Input.mousePosition;
		PoceoSwipe = false;
		if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x > (Sirina / 5))
		{
			Debug.Log("SWIPE DESNO PRAZNO "+rez);
			if (rez == "GlavaSamar")
			{
				PustiAnimaciju(25);
				PustiZvuk (8);
				udaranjeBrojac++;
				
			}
			else
			{
				PustiAnimaciju(20);
				PustiZvuk(28);}
			
		} else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -(Sirina / 5))
		{
			Debug.Log ("SWIPE Levo PRAZNO "+rez);
			if (rez == "GlavaSamar")
			{
				PustiAnimaciju(26);
				
				PustiZvuk (8);
				udaranjeBrojac++;
			}
			else
			{
				PustiAnimaciju(20);
				PustiZvuk(28);}

		} else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y > (Sirina / 5))
		{
			Debug.Log ("SWIPE DOLE");
			ctrlZvuka.ZaustaviZvuk ();

			MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
			StartCoroutine (VisestrukeAnimacije (23, 0.3f));


			
		} else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y < -(Sirina / 5))
		{
			Debug.Log ("SWIPE GORE");
			ctrlZvuka.ZaustaviZvuk ();

			MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
			StartCoroutine (VisestrukeAnimacije (23, 0.3f));

		
			
		} else if ( MozeSlushanje==true)
		{
			
			StartCoroutine ("Cekaj",1f);
		}

	}

	/// <summary>
	/// Callers set state 1 first; after the delay this sets the target number, and 27 also counts a
	/// hit.
	/// </summary>
	IEnumerator VisestrukeAnimacije (int arg, float time)
	{
		yield return new WaitForSeconds (time);
		if (arg == 27)
		{
			PustiAnimaciju (27);
			PustiZvuk (20);
			udaranjeBrojac++;
		} else if (arg == 23)
		{
			PustiAnimaciju (23);
			StartCoroutine (PustiZvukSakashnjenjem (0.1f, 31));
		}
	}
	/// <summary>
	/// Horizontal belly swipes play 20 with sound 28, vertical ones play 23 after 0.3 s, and
	/// smaller moves do nothing.
	/// </summary>
	public void PocniStomak ()
	{
		MozeSlushanje = false;
		PozicijaMisKrajnja = Input.mousePosition;

		if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x > (Sirina / 5))
		{
			Debug.Log ("SWIPE LEVO");
			PustiAnimaciju (20);
			PustiZvuk (28);
		} else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -(Sirina / 5))
		{
			Debug.Log ("SWIPE DESNO"); PustiAnimaciju (20);
			PustiZvuk (28);
		} else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y > (Sirina / 5))
		{
			Debug.Log ("SWIPE DOLE");
			ctrlZvuka.ZaustaviZvuk ();

			MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
			StartCoroutine (VisestrukeAnimacije (23, 0.3f));
		} else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y < -(Sirina / 5))
		{
			Debug.Log ("SWIPE GORE");
			ctrlZvuka.ZaustaviZvuk ();

			MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
			StartCoroutine (VisestrukeAnimacije (23, 0.3f));
		} else
		{
			
		}

	}

	public void ZavrshiStomak ()
	{
		PozicijaMisKrajnja = Input.mousePosition;
		PoceoStomak = false;
		StartCoroutine ("ZakasniStomakGlava");
	}

	/// <summary>
	/// After 0.5 s this returns the cat to idle, unless a belly or swipe gesture has started again.
	/// It also restarts Cekaj with 0.5 s, stops purr loop 10 and reopens listening;
	/// PremiumAnimacije 161 calls it too.
	/// </summary>
	IEnumerator ZakasniStomakGlava ()
	{
	
		yield return new WaitForSeconds (0.5f);
		if(PoceoStomak==false && PoceoSwipe==false){

		
		MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
		}
		StartCoroutine ("Cekaj",0.5f);
		ZaustaviLoop (10);
		MozeSlushanje = true;

	}

	/// <summary>
	/// True when either axis moved more than Sirina / 5. With a 1080 px width, a 200 px move is
	/// false and 250 px is true.
	/// </summary>
	bool IspitivanjeSvajpa ()
	{
		if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x > (Sirina / 5))
		{
			return true;

		} else if (PozicijaMisPocetna.x - PozicijaMisKrajnja.x < -(Sirina / 5))
		{
			return true;

		} else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y > (Sirina / 5))
		{
			return true;

		} else if (PozicijaMisPocetna.y - PozicijaMisKrajnja.y < -(Sirina / 5))
		{
			return true;

		} else
		{
			return false;
		}
	}

	void PustiAnimacijuKadNeceDaSeIgra ()
	{
		if (jednomPustiDaNecedaSeIgra)
		{
			Debug.Log("---------------------- Animcija kad nece da se igra ----------------------");
			jednomPustiDaNecedaSeIgra = false;
			StartCoroutine (PustiZvukSakashnjenjem (0.4f, 22));
			PustiAnimaciju (13);
			StartCoroutine (VratiNaTrue ());
		}
	}

	/// <summary>
	/// After 2 s, the first matching reason plays in order of priority: hungry, then wants a bath,
	/// then sleepy. The guard reopens 0.5 s later, or 2.5 s later on the hungry path.
	/// </summary>
	IEnumerator VratiNaTrue ()
	{
		Debug.Log("Kupanje "+TraziDaSeKupa+" Gladna "+GladnaMacka+" Spava joj se "+SpavaJojSe);
		yield return new  WaitForSeconds (2f);
		if (GladnaMacka)
		{
			PustiAnimaciju (14);
			StartCoroutine (PustiZvukSakashnjenjem (0.8f, 15));
			// The hunger bubble appears only after the tutorial, but it is hidden in both cases.
			if(PlayerPrefs.HasKey("tutorijal")){
				OblacicGladnaMacka.SetActive(true);
			}
			yield return new WaitForSeconds(2f);
			OblacicGladnaMacka.SetActive(false);
		} else if (TraziDaSeKupa)
		{
			PustiAnimaciju (15);
			StartCoroutine (PustiZvukSakashnjenjem (0.3f, 16));
			PustiLoop (14);
			Muve.SetActive(true);
		} else if (SpavaJojSe)
		{
			
			PustiAnimaciju (6);
			PustiZvuk (13);
		} 
		yield return new WaitForSeconds (0.5f);
		jednomPustiDaNecedaSeIgra = true;
	}

	public void PustiLoop (int zvuk)
	{
		ctrlZvuka.PustiLoop (zvuk);
	}

	public void ZaustaviLoop (int zvuk)
	{
		ctrlZvuka.ZaustaviLoop (zvuk);
	}

	/// <summary>
	/// Cancels the pending Cekaj and starts a new one for this clip's length. Unity cannot start
	/// coroutines on an inactive object, hence the check.
	/// </summary>
	public void PustiAnimaciju (int animBroj)
	{brojac++;
		StopCoroutine ("Cekaj");
		MackaAnim.SetInteger (AnimBrojkaAnimacije, animBroj);
		StopCoroutine ("Cekaj");
		Debug.Log ("Za animaciju: " + animBroj + " duzina je" + "  " + DuzineAnimacije [animBroj]);
		if (gameObject.activeInHierarchy)
		{
			StartCoroutine ("Cekaj", DuzineAnimacije [animBroj]);
		}
	}

	IEnumerator PustiZvukSakashnjenjem (float time, int zvuk)
	{
		// Silences the current sound at once; the new one starts after the delay.
		ctrlZvuka.ZaustaviZvuk ();
		yield return new WaitForSeconds (time);
		PustiZvuk (zvuk);
	}

	public void PustiZvuk (int zvuk)
	{
		ctrlZvuka.ZaustaviZvuk ();
		ctrlZvuka.PustiZvuk (zvuk);
	}

	/// <summary>
	/// Runs in two phases. After duzina, the cat returns to state 1 unless Spavanje is set. After
	/// 0.8 s more, SlushanjeObjekat is shown only if no gesture, screen, music room or foam state
	/// blocks it.
	/// </summary>
	IEnumerator Cekaj (float duzina)
	{
		SlushanjeObjekat.SetActive (false);
		yield return new WaitForSeconds (duzina);
		MozeSlushanje = true;
		if (Spavanje == false)
		{
			MackaAnim.SetInteger (AnimBrojkaAnimacije, 1);
		}
		yield return new WaitForSeconds (0.8f);
		if (SlushanjeObjekat.activeInHierarchy == false)
		{if (PoceoStomak == false)
			{if (PoceoHrana == false)
				{if (PoceoSwipe == false)
					{if (MozeSlushanje == true)
						{if (Spavanje == false)
							{if(AktivanSettingsEkran==false){if(aktivnidodatniekrani==false){
											if(MuzickaSoba==false){if(ImaPenu==false){
						
						SlushanjeObjekat.SetActive (true);
									}}}}
							}
						}
					}
				}
			}
		}
		// Clicks are re-enabled only while the cat is awake.
		if(!DaliSpava){
			
		mozeanimacija=true;
		}
	}

	
	IEnumerator PustiPremium (int anim)
	{
		yield return new WaitForSeconds (0.01f);
		PustiAnimaciju (anim);
		Debug.Log(" Pozvao Preminum ANIMCAIJE "+anim);
	}
	/// <summary>
	/// Entry point for other scripts to request a state by number. Most numbers clear Spavanje and
	/// play through PustiAnimaciju. Numbers 13 and 31 to 34 fall back to the refusal sequence when
	/// the cat does not want to play.
	/// </summary>
	public void PremiumAnimacije (int anim)
	{Debug.Log("**************** "+anim);
		if (anim == 6)
		{ 
			Spavanje = false;
			StartCoroutine (PustiZvukSakashnjenjem (0.3f, 13));
			PustiAnimaciju (anim);
		} else if (anim == 8)
		{
			Spavanje = false;
			PustiAnimaciju (anim);
		} else if (anim == 1)
		{
			Spavanje = false;
			PustiAnimaciju (anim);
		} else if (anim == 5)
		{
			Spavanje = false;
			PustiAnimaciju (anim);
		} else if (anim == 13)
		{
			if (DaliHoceDaSeIgra)
			{
				Spavanje = false;
				StartCoroutine (PustiZvukSakashnjenjem (0.4f, 22));
				PustiAnimaciju (anim);
			} else
			{
				PustiAnimacijuKadNeceDaSeIgra ();}
		}  else if (anim == 18)
		{
			Spavanje = false;
			PustiAnimaciju (anim);
		}
		else if (anim == 7)
		{
			
			// Sleep stops Cekaj so nothing resets the cat to state 1, moves to state 42 after 0.75
			// s, and clears the eaten-food counters.
			Spavanje = true;
			StopCoroutine ("Cekaj");
			SlushanjeObjekat.SetActive (false);
			MackaAnim.SetInteger (AnimBrojkaAnimacije, anim);
			StartCoroutine ("SpavaLoop");
			pojedenaHrana=0;
			necevisedaJede=false;

		} else if (anim == 42)
		{
			
			Spavanje = true;
			StopCoroutine ("Cekaj");
			SlushanjeObjekat.SetActive (false);
			StartCoroutine ("SpavaLoop1");
			pojedenaHrana=0;
			necevisedaJede=false;
			
		} else if (anim == 16)
		{
			// Sets state 16 directly without starting Cekaj, so it holds until another call
			// changes it.
			SlushanjeObjekat.SetActive (false);
			StopCoroutine ("Cekaj");
			SlushanjeObjekat.SetActive (false);
			MackaAnim.SetInteger (AnimBrojkaAnimacije, anim);
		} else if (anim == 161)
		{
			StartCoroutine ("ZakasniStomakGlava");
		} else if (anim == 17)
		{ SlushanjeObjekat.SetActive (false);
			Spavanje = false;
			PustiAnimaciju (anim);
			PustiZvuk(30);
		} else if (anim == 14)
		{
			Spavanje = false;
			PustiAnimaciju (anim);
			StartCoroutine (PustiZvukSakashnjenjem (0.8f, 15));
		} else if (anim == 15)
		{
			Spavanje = false;
			PustiLoop (14);
			StartCoroutine (PustiZvukSakashnjenjem (0.3f, 16));
			Muve.SetActive(true);
			PustiAnimaciju (anim);
		} else if (anim == 31)
		{
			if (DaliHoceDaSeIgra)
			{
				Spavanje = false;
				PustiAnimaciju (anim);
			} else
			{
				PustiAnimacijuKadNeceDaSeIgra ();
			}
		} else if (anim == 32)
		{
			if (DaliHoceDaSeIgra)
			{
				Spavanje = false;
				PustiZvuk (4);
				PustiAnimaciju (anim);
			} else
			{
				PustiAnimacijuKadNeceDaSeIgra ();
			}
		} else if (anim == 33)
		{
			if (DaliHoceDaSeIgra)
			{
				Spavanje = false;
				// Clicks stay blocked until Cekaj finishes this clip, and only while DaliSpava is
				// false.
				mozeanimacija=false;
				PustiAnimaciju (anim);
				PustiZvuk (21);
			} else
			{
				PustiAnimacijuKadNeceDaSeIgra ();
			}
		} else if (anim == 34)
		{
			if (DaliHoceDaSeIgra)
			{
				Spavanje = false;
				PustiZvuk (5);
				PustiAnimaciju (anim);
			} else
			{
				PustiAnimacijuKadNeceDaSeIgra ();
			}
		}
	}

	
	IEnumerator SpavaLoop1 ()
	{
		yield return new WaitForSeconds (0.00001f);
		MackaAnim.SetInteger (AnimBrojkaAnimacije, 42);
	}
	IEnumerator SpavaLoop ()
	{
		yield return new WaitForSeconds (0.75f);
		MackaAnim.SetInteger (AnimBrojkaAnimacije, 42);
	}

	public void OnemoguciKlik(){
		mozeanimacija=false;
	}

	public void OmoguciKlik(){
		mozeanimacija=true;
	}
	/// <summary>
	/// Restarts the idle timer with 1 s.
	/// </summary>
	public void UgashenoSnimanje ()
	{
		StopCoroutine ("Cekaj");
		StartCoroutine ("Cekaj",1f);
	}

	 /// <summary>
	 /// Returns the name of the first collider along the camera ray within 50 units, or empty;
	 /// every caller dispatches on these names.
	 /// </summary>
	 string RaycastFunct (Vector3 tach)
	{
		RaycastHit raycast;
		Ray ray = Camera.main.ScreenPointToRay (tach + Vector3.forward * 4.71f);
		if (Physics.Raycast (ray, out raycast, 50))
		{
			return raycast.transform.name;
		} else
		{
			return string.Empty;
		}
	}



}
