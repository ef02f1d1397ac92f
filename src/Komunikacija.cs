/*
 * Connects the Unity side of the game to the Android host activity and to other scripts through
 * static flags. Each outgoing call looks up the current activity through UnityPlayer and calls a
 * Java method on it by name. Public methods that take one string, such as ProverioNet,
 * ChartboostPrikazan, ProverioVideoReklame, KupioInApp and OdgledaoVideoReklame, take the replies,
 * set static flags or PlayerPrefs and notify scene objects. The object survives scene loads, and
 * Awake runs first-launch setup in prvaScena before Start checks connectivity and clears
 * notifications. The purchase is stored only as whether the PlayerPrefs key KupljenInApp exists,
 * and most ad methods check that key first.
 */
using UnityEngine;
using System.Collections;

public class Komunikacija : MonoBehaviour {

	/// <summary>
	/// Must be assigned in the scene, because Awake calls it unconditionally to write PlayerPrefs
	/// defaults.
	/// </summary>
	public prvaScena prvascena;
	public GameObject micDijalog;
	/// <summary>
	/// Written only by ProverioNet, so it reads false until a connectivity reply has arrived.
	/// </summary>
	public static bool ImaNet;

	public GPlaySkripta googleLeader;

	/// <summary>
	/// Shown while the overlay ad is reported as visible and hidden when it is reported closed.
	/// </summary>
	public GameObject blokadazbogChartboost;

	public static bool Chartboost=false;


/// <summary>
/// Set when an ad request is sent from this class; nothing here ever clears it.
/// </summary>
public static bool pozvaneReklame;
	public static bool imaVideoReklame;
	public static bool kupioInapp;
	/// <summary>
	/// Stays false until Start has run, so OnApplicationPause ignores any pause or resume that
	/// comes earlier.
	/// </summary>
	private bool onPauze;
	private bool poceoUcitavanjeScene;
	public GameObject loader;
	/// <summary>
	/// The realtimeSinceStartup value recorded when the app went to the background, used to measure
	/// how long it was away.
	/// </summary>
	private float VremeIzlaska;

	void Awake()
	{
		// Keeps this receiver alive after UcitajScenu loads scene 1, so later replies still find
		// it.
		DontDestroyOnLoad(this.gameObject);
		prvascena.PodesiNaPocetku();
	}
	
	
	void Start () {
		Screen.sleepTimeout=SleepTimeout.NeverSleep;

		// Only the presence of the key matters; its stored value is never read.
		if(PlayerPrefs.HasKey("KupljenInApp"))
		{
			kupioInapp=true;
		}
		else{
			kupioInapp=false;
		}

		// This only sends the request; ImaNet changes later, when ProverioNet receives the reply.
		ProveraInterneta();
		ObrisiStareNotif();

		// The default of 2 means a missing key turns the chat head off; only an explicit 1 turns
		// it on.
		int keeponscreen=PlayerPrefs.GetInt("KeepOnScreen",2);
		if(keeponscreen==1)
		{
			PodesiChatHead("UpaliHead");
		}
		else{
			PodesiChatHead("UgasiHead");
		}

		onPauze=true;
	}

	

	/// <summary>
	/// Same pattern as every outgoing call below: get the UnityPlayer class, read its static
	/// currentActivity and call an instance method by name. The using blocks release both Java
	/// references after each call.
	/// </summary>
	public void PodesiChatHead(string poruka)
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("PodesiChatHead",poruka);
			}
		}
	}

	public void ObrisiStareNotif()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("BrisiSveNotifikacije");
			}
		}
	}

	public void ProveraInterneta()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("ProveriNet","sadsad");
			}
		}
	}

	/// <summary>
	/// Only the exact string "ima" counts as connected; any other reply, including an empty one,
	/// sets ImaNet to false.
	/// </summary>
	public void ProverioNet(string arg)
	{
		if(arg=="ima")
		{
			ImaNet=true;
			Debug.Log(" IMA INTERNET ");
		}
		else
		{
			ImaNet=false;
			Debug.Log(" NEMA INTERNET ");
		}
	}

	public void ChartboostSklonjen(string a)
	{
		Chartboost=false;
		blokadazbogChartboost.SetActive(false);
	}

	public void ChartboostPrikazan(string a)
	{
	Chartboost=true;
	blokadazbogChartboost.SetActive(true);
	}
	

	public void SkloniChartboost()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("SkloniChartboost","sadas");
			}
		}
	}

	public void KupiInApp(string arg)
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("KupiInapp","sadas");
			}
		}
	}

	/// <summary>
	/// Saves the purchase by creating the KupljenInApp key, then notifies GameRoom and Glavni only
	/// if they exist in the loaded scene. The ad methods check this key directly, so they stop
	/// sending requests at once; the static kupioInapp is left as it was.
	/// </summary>
	public void KupioInApp(string arg)
	{
		PlayerPrefs.SetString("KupljenInApp","sss");
		if(GameObject.Find("GameRoom")!=null)
		{
			GameObject.Find("GameRoom").GetComponent<sobaZaIgru>().UgasiKovceg();
		}

		if(GameObject.Find("Glavni")!=null)
		{
			GameObject.Find("Glavni").GetComponent<glavniEkran>().KupljenInApp();
		}
	}

	public void ProveriVideoReklame()
	{
		Debug.Log("Proveravam video reklame");
		if(!PlayerPrefs.HasKey("KupljenInApp"))
		{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("ProveraVideoReklama","sss");
			}
		}
		}
	}

	/// <summary>
	/// Same rule as ProverioNet: "ima" means an ad is available, anything else means none.
	/// </summary>
	public void ProverioVideoReklame(string arg)
	{
		if(arg=="ima")
		{
			imaVideoReklame=true;
		}
		else
		{
			imaVideoReklame=false;
		}
	}

	public void PustiVideoReklame()
	{
		if(!PlayerPrefs.HasKey("KupljenInApp"))
		{
		Debug.Log("Pustam Video Reklame");
		// Set before the request is sent, whatever the network state.
		pozvaneReklame=true;
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("PustiVideoReklame","sss");
			}
		}
		}
	}

	public void UgasiZvukZaVideoReklame(string arg)
	{
	 	// Mutes all game audio through the global listener.
	 	AudioListener.volume=0;
	}

	public void UpaliZvukZaVideoReklame(string arg)
	{
  		// Restores volume to the full value 1, not to any level that was set before muting.
  		AudioListener.volume=1;
	}

	public void OdgledaoVideoReklame(string arg)
	{
		// A missing key reads as 0, so the first reward leaves 1. A stored 3 becomes 4.
		int broj=PlayerPrefs.GetInt("kolicinaPotoins");
		broj=broj+1;
		PlayerPrefs.SetInt("kolicinaPotoins",broj);
		if(GameObject.Find("KontrolaEkrana")!=null)
		{
			// SendMessage needs a component on KontrolaEkrana that has UpaliOdgledaoVideo,
			// otherwise Unity logs an error.
			GameObject.Find("KontrolaEkrana").SendMessage("UpaliOdgledaoVideo");
		}
	}

	public void Reklame(string arg)
	{
		if(!PlayerPrefs.HasKey("KupljenInApp"))
		{
		Debug.Log("Reklame obicne "+arg);
		// Without a connection the request is still sent, but pozvaneReklame is not flagged.
		if(ImaNet)
		{
		pozvaneReklame=true;
		}
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("Reklame",arg);
			}
		}
		}
	}

	public  void FlurryDogadjaj(string dog)
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("FlurryLog",dog);
			}
		}
	}

	public void SkorZaFlappy(int arg)
	{
		Debug.Log(" Skor za Flappy je:  "+arg);
		// Leaderboards are chosen by fixed index: 0 Flappy, 1 FoodDrop, 2 WatchOut, 3 CatSpikes, 4
		// Jump, 5 Mastermind. These indices must match the order GPlaySkripta uses.
		googleLeader.PublishScore(0,arg);
	}

	public void SkorZaFoodDrop(int arg)
	{
		Debug.Log(" Skor za SkorZaFoodDrop je:  "+arg);
		googleLeader.PublishScore(1,arg);
	}

	public void WatchOutScore(int arg)
	{
		Debug.Log(" Skor za WatchOut je:  "+arg);
		googleLeader.PublishScore(2,arg);
	}


	public void ScorezaCatSpikes(int arg)
	{
		Debug.Log(" Skor za ScorezaCatSpikes je:  "+arg);
		googleLeader.PublishScore(3,arg);
	}


	public void ScorezaJump(int arg)
	{
		Debug.Log(" Skor za ScorezaJump je:  "+arg);
		googleLeader.PublishScore(4,arg);
	}


	public void SkorZaMastermind(int arg)
	{
		Debug.Log(" Skor za SkorZaMastermind je:  "+arg);
		googleLeader.PublishScore(5,arg);
	}
	

	public void RateLink()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("RateLink","ratelink");
			}
		}
	}
	
	public void MoreGamesLink()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("MoreGamesLink","moregames");
			}
		}	
	}
	
	public void FaceLike()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("FaceLike","facelike");
			}
		}			
	}
	
	public void FollowUS()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("FollowUS","followus");
			}
		}			
	}
	
	public void Share()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("Share","sharedefault");
			}
		}			
	}
	
	public void MailUS()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("MailUS","mailus");
			}
		}			
	}
	
	public void RateUS()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("RateUS","rateus");
			}
		}			
	}

	void UcitajGlavnuScenuIzUnity()
	{
		// poceoUcitavanjeScene stops a second scene load once MikrofonEkran has started one.
		if(!poceoUcitavanjeScene)
		{
		Debug.Log("Probaj da ucitas scenu iz UNitija");
			MikrofonEkran("nema");
		}
	}
	/// <summary>
	/// On the first run with "nema", this records prikazanMic and shows micDijalog while the loader
	/// stays hidden, so no load starts here. On the first run with any other argument, or on any
	/// later run, the loader is shown and scene 1 loads after the delay.
	/// </summary>
	public void MikrofonEkran(string arg)
	{
		poceoUcitavanjeScene=true;
		if(!PlayerPrefs.HasKey("prikazanMic"))
		{
			PlayerPrefs.SetString("prikazanMic","sdas");
			if(arg=="nema")
			{	
			micDijalog.SetActive(true);
			}
			else{
				loader.SetActive(true);
			}
		}
		else{
			loader.SetActive(true);	
		}	
		// Any earlier activation of the loader also counts here, because only its current state is
		// checked.
		if(loader.activeSelf)
		{
			StartCoroutine("UcitajScenu");
		}
	}

	IEnumerator UcitajScenu()
	{
		// WaitForSeconds uses scaled game time, so a timeScale of 0 would hold the load back.
		yield return new WaitForSeconds(1);
		// Loads the scene at build index 1 by number, so the build order decides which scene
		// opens.
		Application.LoadLevel(1);
	}

	public void ProveriStrelice()
	{
		using (AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using (AndroidJavaObject plugin = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				plugin.Call("ProveriDownload","sadsa");
			}
		}
	}


	void OnApplicationPause (bool status)
	{
		// Pause events are handled only after Start has set onPauze.
		if(onPauze)
		{
		if(status){
			VremeIzlaska=Time.realtimeSinceStartup;
		}
		if(!status)
		{
			ProveraInterneta();
			ObrisiStareNotif();
			float trenutak=Time.realtimeSinceStartup;
			// Time is measured in real seconds, so 600 is ten minutes. Paused at 100 and resumed
			// at 750 gives 650, which is over 600, so the Resume ad is requested.
			if(trenutak-VremeIzlaska>600)
			{
			Reklame("Resume");
			}
		}
		}
	}

}
