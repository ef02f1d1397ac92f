/*
 * Drives a cat's listen cycle: each enable asks MikrofonSkripta to check for sound, and the answer
 * comes back through ProverioSlushanje. If sound was heard, recording starts, and Pushtam(time)
 * later animates speech for that many seconds while Update turns the audio output spectrum into
 * the animator's PricanjeFloat value. If not, PustiSmaranje plays a reaction chosen from
 * KontrolaMacke's static flags. Both paths end by deactivating the object, and OnDisable then
 * resets the animator and notifies Udaranje.
 */
using UnityEngine;
using System.Collections;

public class slusanjeIsmaranje : MonoBehaviour {
	public GameObject KuhinjaDugme;
	public GameObject KupatiloDugme;
	public GameObject SpavanjeZ;
	public GameObject Muve;
	public GameObject OblacicGladnaMacka;

	public GameObject Udaranje;

	public Animator MackaAnimator;

	bool PocniSnimanje; 
	bool Slushaj ; 
	float VremePoceo; 
	float VremeSnimanja; 
	bool Prica; 
	public MicControlC MikrofonSkripta;

	/// <summary>
	/// GetSpectrumData needs a power-of-two length; all 1024 bins are filled, but the bands below
	/// read only the first 510.
	/// </summary>
	private float[] samples = new float[1024]; 
	float pom = 0f;
	float drugipom = 0f;
	public static bool snima = false;

	float rms = 0.0f;
	float db = 0.0f;
	float reff = 0.1f; 
	int count = 0; 
	float[] curValues = new float[8]; 
	float diff; 
	int pomSmaranje = 0 ; 

	[Range (0,10)]
	public float OtvaranjeUsta = 100;

	/// <summary>
	/// Runs on both pause and resume, so either one hides the listener.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		gameObject.SetActive(false);

	}

	void Update () {
		if(Prica){
		//get the samples of the game
		count = 0; 
		diff = 0;
		AudioListener.GetSpectrumData(samples,0,FFTWindow.BlackmanHarris); 
		for(int i = 0; i < 8; i++) 
		{ 
			//get the average for the different parts
			float average = 0;
			// Band i spans 2^(i+1) bins (2, 4, ..., 256), each weighted by its index plus one. The
			// sum is divided by the running count, not the band size: band 0 is (s0*1 + s1*2)/2,
			// and band 1 sums bins 2 to 5 and divides by 6.
			int t = (int)Mathf.Pow(2,i)*2;
			for(int j = 0; j < t; j++)
			{
				average += samples[count]*(count+1); 
				count++; 
			}
			average /= count;

			//get the diff value
			diff = Mathf.Clamp(average * 10 - curValues[i],0,4);
			curValues[i] = average * 10;
		}
		// Only the three lowest bands drive the mouth, scaled by OtvaranjeUsta.
		pom = 0f;
		for (int i = 0; i < 3; ++i)
		{
			pom += curValues[i] ;
		}
		pom = pom * OtvaranjeUsta;
		// Both branches yield the midpoint, since Lerp at 0.5 is symmetric: old 0.2 and new 0.6
		// give 0.4, which is then capped at 0.8.
		if(drugipom<pom){
			drugipom = Mathf.Lerp(drugipom,pom,.5f);
		}else{
			drugipom = Mathf.Lerp(pom,drugipom,.5f);
		}
		drugipom = Mathf.Clamp(drugipom, 0f, 0.8f);
		MackaAnimator.SetFloat("PricanjeFloat",drugipom);
		}
	}

	public void PrekiniSlushanje(){
		gameObject.SetActive(false);
	}

	void Start () {
	}

	public void Pushtam(float time){
		print("Snimio je "+time+" sekundi");
		StartCoroutine(CekajGovor(time));
	}

	IEnumerator CekajGovor(float time) {
		Prica = true;
		MackaAnimator.SetInteger("MackaAnimacija",35);

	    yield return new WaitForSeconds(time);
	    Prica = false;
	    print("zavrshava");
	    MackaAnimator.SetFloat("PricanjeFloat",0f);

	    gameObject.SetActive(false);
	}


	public void ProverioSlushanje(bool cuo){
		if(cuo){ 
			MikrofonSkripta.Snimaj();
			snima = true;
			MackaAnimator.SetInteger("MackaAnimacija",2);
		}else{
			StartCoroutine("PustiSmaranje");
		}
	}
	IEnumerator SlushaAnim(){
		yield return new WaitForSeconds(.3f);
		MackaAnimator.SetInteger("MackaAnimacija",3);
	}
	void OnEnable () {
		snima = false;
		MikrofonSkripta.ProveriSlushanje();
	}
	void OnDisable(){
		// Cleared here too, since disabling stops CekajGovor before it clears Prica.
		Prica = false;
		MackaAnimator.SetInteger("MackaAnimacija",1);
		Udaranje.SendMessage("UgashenoSnimanje", SendMessageOptions.DontRequireReceiver); 
	}

	IEnumerator PustiSmaranje(){
		// pomSmaranje is never reset, so the modulo branches depend on the call count over the
		// object's life. The first true flag wins: with no need flag set and a count of 12, the
		// mini-game branch runs if hocedaIgraMiniIgrice is set, otherwise 12%4 picks the play
		// reaction. A count of 6 with that flag off plays nothing.
		pomSmaranje++;
		Debug.Log("smara se bre "+pomSmaranje);

		if(KontrolaMacke.GladnaMacka){
			// The pulse shows at most once, and only after the tutorijal key exists, because the
			// key written here blocks later runs.
			if(!PlayerPrefs.HasKey("KuhinjaDugme") && PlayerPrefs.HasKey("tutorijal")){
				PlayerPrefs.SetString("KuhinjaDugme","sadsa");
				KuhinjaDugme.GetComponent<Animation>().Play("pulseDugme");
			}
			MackaAnimator.SetInteger("MackaAnimacija",1);
			yield return new WaitForSeconds(.05f);
			MackaAnimator.SetInteger("MackaAnimacija",14); 
			if(PlayerPrefs.HasKey("tutorijal"))OblacicGladnaMacka.SetActive(true);
			yield return new WaitForSeconds(.8f); 
			GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",15);  
			yield return new WaitForSeconds(2); 
			OblacicGladnaMacka.SetActive(false);
		}else if(KontrolaMacke.TraziDaSeKupa){
			if(!PlayerPrefs.HasKey("KupatiloDugme") && PlayerPrefs.HasKey("tutorijal")){
				PlayerPrefs.SetString("KupatiloDugme","sadsa");
				KupatiloDugme.GetComponent<Animation>().Play("pulseDugme");
			}
			GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",16);  
			GameObject.Find("ZvuciSve").SendMessage("PustiLoop",14);  
			MackaAnimator.SetInteger("MackaAnimacija",15); 
			Muve.SetActive(true);
			yield return new WaitForSeconds(2); 
		}else if(KontrolaMacke.SpavaJojSe){
			GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",13);  
			MackaAnimator.SetInteger("MackaAnimacija",6); 
			yield return new WaitForSeconds(4); 
		}else if(KontrolaMacke.hoceDaseIgra){
			GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",29);
			MackaAnimator.SetInteger("MackaAnimacija",5);
			yield return new WaitForSeconds(2); 
		}else if(KontrolaMacke.HoceDaSePreslvlaci){
			MackaAnimator.SetInteger("MackaAnimacija",18);
			yield return new WaitForSeconds(2.5f);
		}else if(pomSmaranje%3==0 && KontrolaMacke.hocedaIgraMiniIgrice){
			// Without a GameRoom object, this branch does nothing and skips its wait.
			if(GameObject.Find("GameRoom") != null){
				if(!PlayerPrefs.HasKey("klavirUputstvo")){
					PlayerPrefs.SetString("klavirUputstvo","sadsa"); 
					GameObject.Find("Glavni").SendMessage("OblaciczaKlavir");
				}else{
					GameObject.Find("Glavni").SendMessage("HoceDaIgraMiniIgrice");
				}	
				yield return new WaitForSeconds(2); 
			}
		}else if(pomSmaranje%4==0){
			GameObject.Find("ZvuciSve").SendMessage("PustiZvuk",29);
			MackaAnimator.SetInteger("MackaAnimacija",5);
			yield return new WaitForSeconds(2); 
		}
		MackaAnimator.SetInteger("MackaAnimacija",1);
		// Deactivating stops this coroutine, but the rest of this step still runs, so SpavanjeZ is
		// hidden as well.
		gameObject.SetActive(false);
		SpavanjeZ.SetActive(false);
	}

}
