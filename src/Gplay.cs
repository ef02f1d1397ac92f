/*
 * Counts five separate events and turns the fiftieth of each into a Google Play Games achievement
 * unlock. It also handles Play Games sign-in, sign-out, score posting and leaderboard display.
 * AchCounter keeps its counters in PlayerPrefs and reaches GPlaySkripta only by sending
 * OtkljucajAch, with an index into AchIDs, to an object named GooglePlay. GPlaySkripta records
 * sign-in in two places: the in-memory Logovan flag gates score posting and leaderboard display,
 * and the LogovanSaGoogle PlayerPrefs key makes the next launch sign in automatically.
 */
using UnityEngine;   
using GooglePlayGames;  
using GooglePlayGames.BasicApi; 
using UnityEngine.Assertions;
using UnityEngine.SocialPlatforms;

public class AchCounter : MonoBehaviour {
	/// <summary>
	/// Each counter mirrors the PlayerPrefs key of the same name, so counts survive restarts; they
	/// stay zero until Start reads them.
	/// </summary>
	int brojTicTac ;
	int brojJump;
	int brojSpikes;
	int brojFlappy;
	int brojFood;
	void Start(){
		brojTicTac = PlayerPrefs.GetInt("brojTicTac",0);
		brojJump = PlayerPrefs.GetInt("brojJump",0);
		brojSpikes = PlayerPrefs.GetInt("brojSpikes",0);
		brojFlappy = PlayerPrefs.GetInt("brojFlappy",0);
		brojFood = PlayerPrefs.GetInt("brojFood",0);
	}
	public void PovecajTicTac(){
		brojTicTac++;
		Debug.Log("brojPaljenjaxo "+brojTicTac);
		PlayerPrefs.SetInt("brojTicTac",brojTicTac);
		// The test is for exactly 50, so the unlock is sent once, as the count crosses it: a
		// stored 49 plus one call sends index 0, while 51 and later send nothing. The four methods
		// below follow the same pattern with indices 1 to 4.
		if(brojTicTac == 50){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 0);
		}
	}
	public void PovecajJump(){
		brojJump++;
		Debug.Log("brojPaljenjajump "+brojJump);
		PlayerPrefs.SetInt("brojJump",brojJump);
		if(brojJump == 50){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 1);
		}
	}
	public void PovecajSpikes(){
		brojSpikes++;
		Debug.Log("brojPaljenjaspikes "+brojSpikes);
		PlayerPrefs.SetInt("brojSpikes",brojSpikes);
		if(brojSpikes == 50){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 2);
		}
	}
	public void PovecajFlappy(){
		brojFlappy++;
		Debug.Log("brojPaljenjaflappy "+brojFlappy);
		PlayerPrefs.SetInt("brojFlappy",brojFlappy);
		if(brojFlappy == 50){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 3);
		}
	}
	public void PovecajFood(){
		brojFood++;
		Debug.Log("brojPaljenjafood "+brojFood);
		PlayerPrefs.SetInt("brojFood",brojFood);
		if(brojFood == 50){
			GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", 4);
		}
	}
}
public class GPlaySkripta : MonoBehaviour {
    
	bool Logovan;

    private string[] LeaderBoardIds = {
        "LEADERBOARD_ID_1",
        "LEADERBOARD_ID_2",
        "LEADERBOARD_ID_3",
        "LEADERBOARD_ID_4",
        "LEADERBOARD_ID_5",
		"LEADERBOARD_ID_6"
    };
     private string[] AchIDs = {
        "ACHIEVEMENT_ID_1",
        "ACHIEVEMENT_ID_2",
        "ACHIEVEMENT_ID_3",
		"ACHIEVEMENT_ID_4",
		"ACHIEVEMENT_ID_5"
    };
    void Start()
    { 
    	// Kept alive across scene loads so Logovan keeps its value between scenes.
    	DontDestroyOnLoad(gameObject);
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build(); 
        PlayGamesPlatform.InitializeInstance(config); 
        // recommended for debugging: 
        PlayGamesPlatform.DebugLogEnabled = true; 
        // Activate the Google Play Games platform 
        PlayGamesPlatform.Activate();
        // Only LogovanJe sets this key and IzlogujSe removes it, so a user who signed out is not
        // signed in again at launch.
        if(PlayerPrefs.HasKey("LogovanSaGoogle")){
        	LogujSenaLeaderBord();
        }
    }
	/// <summary>
	/// Reads the platform directly instead of Logovan, which is false after every launch until an
	/// Authenticate callback succeeds.
	/// </summary>
	public bool JelLogovan(){
		return Social.localUser.authenticated;
	}
    public void ProveriSignIn(){
    	if(JelLogovan()){
    		LogovanJe();
    	}else{
    		NijeLogovan();
    	}
    }
    void LogovanJe(){
    	// Only the key's presence matters, because Start checks it with HasKey.
    	PlayerPrefs.SetString("LogovanSaGoogle","aaa");
		if(GameObject.Find("SettingsGlavniEkran")!=null){
			GameObject.Find("SettingsGlavniEkran").SendMessage("ProverioGoogle","logovan");
		}
    }
    void NijeLogovan(){
    	if(GameObject.Find("SettingsGlavniEkran")!=null){
			GameObject.Find("SettingsGlavniEkran").SendMessage("ProverioGoogle","nijelogovan");
		}
    }
    /// <summary>
    /// Clears both sign-in records before signing out, so PublishScore stops posting and the next
    /// launch does not sign in automatically.
    /// </summary>
    public void IzlogujSe(){
    	Logovan = false;
    	PlayerPrefs.DeleteKey("LogovanSaGoogle");
    	((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
		NijeLogovan();
	}
    /// <summary>
    /// ach must be 0 to 4 to index AchIDs; nothing is reported if authentication fails.
    /// </summary>
    public void OtkljucajAch(int ach){
    	// Sign-in answers later, so the achievement is reported from its callback.
    	Social.localUser.Authenticate ((bool success) => {
	 		if(success){ 
	 			Logovan = true;
	 			Social.ReportProgress(AchIDs[ach], 100.0f, (bool success) => { //100 za 100%
	        	});
	 		}
	 	});
    }
    
	public void LogujSenaLeaderBord(){
		Debug.Log("-------Logujem se na leaderBoard "+Logovan);
		// Skipped when already signed in during this run; on success it sets Logovan and also
		// stores the auto-sign-in key through LogovanJe.
		if(!Logovan){
	    	using(AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
			    using(AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
			    	currentActivity.Call("OnemoguciResume","sadsad");
			    }
			}

	    	Social.localUser.Authenticate ((bool success) => {
				if(success){
					Logovan = true;
					LogovanJe();
				}
			});
	    }
    }
    public void PublishScore(int leaderBoardID,int Score){
    	Debug.Log("GP Publish Score id:"+leaderBoardID+" Score:"+Score);
    	// Scores are dropped, not queued, while Logovan is false; leaderBoardID must be 0 to 5 for
    	// the six LeaderBoardIds.
    	if(Logovan){
    		Social.ReportScore (Score, LeaderBoardIds[leaderBoardID], (bool success) => {
				Debug.Log("-------Logovan Sam i saljem skor success: "+success);
		});
    	}
    }
    public void ShowLeaderBoard (int leaderBoardID)
	{
		using(AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
		    using(AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
		    	currentActivity.Call("OnemoguciResume","sadsad");
		    }
		}
		// When not signed in yet, the leaderboard opens from the Authenticate callback, and only
		// on success. This path does not store the LogovanSaGoogle key.
		if(Logovan){
			((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(LeaderBoardIds[leaderBoardID]);
		
		}else{
			Social.localUser.Authenticate ((bool success) => {
			if(success){
				using(AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				    using(AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
				    	currentActivity.Call("OnemoguciResume","sadsad");
				    }
				}	
				Logovan = true;
					((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(LeaderBoardIds[leaderBoardID]);
				}
			});
		}
		Debug.Log("GP Show LeaderBoard id:");
	}
   
}
