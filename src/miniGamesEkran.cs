/*
 * Runs the mini-games menu. A vertical drag scrolls HolderSlider between granicaDole and
 * GranicaGore. A short tap on a named object plays sound 0 and then loads a mini-game scene by
 * build index, opens another app through the Android activity's OtvoriIgricu method, or returns
 * from the menu. Escape and the close button go through KontrolaEkrana.UpaliEkran to screen 2, or
 * to screen 5 while KontrolaMacke.paliMiniGamesizLevoMenija is set. Enabling sets
 * KontrolaMacke.aktivnidodatniekrani, checks the network and may start a one-time leaderboard
 * sign-in.
 */
using UnityEngine;

public class miniGamesEkran : MonoBehaviour
{
    string rez = string.Empty;
    
    public ZvuciSve ctrlZvuka;
    public Camera HudCamera;

    /// <summary>
    /// Real time of the last press; a release counts as a tap only within 0.15 s of it.
    /// </summary>
    float Vreme;

    float granicaDole = 0.1f;

    /// <summary>
    /// Upper limit for HolderSlider's local y; because it is static, one value is shared by all
    /// instances.
    /// </summary>
    public static float GranicaGore = 5.5f;

    public Transform HolderSlider;
    /// <summary>
    /// PocetnaMis and PocetnaSlider hold the pointer's world y and the slider's local y at the
    /// moment of the press; PoceoScroll stays true until the release.
    /// </summary>
    float PocetnaMis;
    float PocetnaSlider;
    bool PoceoScroll;

    /// <summary>
    /// Stays null when no Komunikacija object exists, so each FlurryDogadjaj call is guarded by if
    /// (kom).
    /// </summary>
    Komunikacija kom;

    void OnEnable()
    {
        KontrolaMacke.aktivnidodatniekrani = true;

        if (GameObject.Find("Komunikacija") != null)
        {
            kom = GameObject.Find("Komunikacija").GetComponent<Komunikacija>();
        }

        if (GameObject.Find("Komunikacija") != null)
        {
            // SendMessage runs the ProveraInterneta handler immediately, before
            // Komunikacija.ImaNet is read below.
            GameObject.Find("Komunikacija").SendMessage("ProveraInterneta");
        }

        if (Komunikacija.ImaNet)
        {
            Debug.Log("Zove leaderBoard " + Komunikacija.ImaNet + " da li da zove logovanje " + KontrolaMacke.zoviLeaderBoard);
            if (KontrolaMacke.zoviLeaderBoard)
            {
                // The request flag is cleared even when the sign-in below is skipped. The
                // leaderborad key limits the sign-in message to once, for as long as that key
                // stays in PlayerPrefs.
                KontrolaMacke.zoviLeaderBoard = false;
				if(!PlayerPrefs.HasKey("leaderborad"))
                {
                    // Only the presence of the key is checked; its value is never read here.
                    PlayerPrefs.SetString("leaderborad", "sadasd");
                    GameObject.Find("GooglePlay").SendMessage("LogujSenaLeaderBord");
                }
                
            }
        }
        if (GameObject.Find("Komunikacija") != null)
        {
            GameObject.Find("Komunikacija").SendMessage("ProveriStrelice");
        }
    }

    void OnDisable()
    {
        // Clearing this flag means the next opening returns to screen 2 unless something sets the
        // flag again.
        KontrolaMacke.paliMiniGamesizLevoMenija = false;
        KontrolaMacke.aktivnidodatniekrani = false;

    }

	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!KontrolaMacke.paliMiniGamesizLevoMenija)
            {
                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 2);
            }
            else if (KontrolaMacke.paliMiniGamesizLevoMenija)
            {
                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 5);
            }
        }

        if (Input.GetMouseButtonDown(0))
        {
           

            rez = RaycastFunct(Input.mousePosition);
            
            // Each press starts both a possible drag and a possible tap; the release decides
            // between them by elapsed time.
            Vreme = Time.realtimeSinceStartup;
            PocetnaSlider = HolderSlider.localPosition.y;
            PocetnaMis = HudCamera.ScreenToWorldPoint(Input.mousePosition).y;
            PoceoScroll = true;
          
        }

        if (Input.GetMouseButton(0))
        {
            if (PoceoScroll)
            {
                // New y is the slider's press-time y minus how far the pointer has moved in world
                // y. For example, a slider at 2.0 and a pointer moving from 1.0 to 0.4 gives 2.0 -
                // 0.6 = 1.4.
                float pr = PocetnaSlider - (PocetnaMis - HudCamera.ScreenToWorldPoint(Input.mousePosition).y);
                // The target is clamped to [0.1, GranicaGore] and approached by at most 0.4 units
                // per frame, so fast drags trail the pointer.
                HolderSlider.localPosition = Vector3.MoveTowards(HolderSlider.localPosition, new Vector3(HolderSlider.localPosition.x, Mathf.Clamp(pr, granicaDole, GranicaGore), HolderSlider.localPosition.z), 0.4f);
            }
          
           
        }
        else if (Input.GetMouseButtonUp(0))
        {
            PoceoScroll = false;
            if (rez != string.Empty)
            {
                string rez2 = RaycastFunct(Input.mousePosition);
                // A tap needs the same object at press and release and less than 0.15 s of real
                // time; longer holds only scroll.
                if (rez == rez2 && (Time.realtimeSinceStartup - Vreme < 0.15f))
                {
                    if (rez == rez2)
                    {
                        if (rez2 == "MiniDuugmmeClose")
                        {
                            ctrlZvuka.PustiZvuk(0);
                            if (!KontrolaMacke.paliMiniGamesizLevoMenija)
                            {
                                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 2);
                            }
                            else
                            {
                                GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 5);
                            }
                        }
                        else if (rez2 == "1Igra")
                        {
                            if (kom) kom.FlurryDogadjaj("Ulaz Jumping Kitty");
                            Debug.Log("1Igra");
                            ctrlZvuka.PustiZvuk(0);
                            // Application.LoadLevel takes a build index, and each game button maps
                            // to a fixed one, here 6.
                            Application.LoadLevel(6);
                        }
                        else if (rez2 == "2Igra")
                        {
                            if (kom) kom.FlurryDogadjaj("Ulaz Flappy Kitty");
                            Debug.Log("2Igra");
                            ctrlZvuka.PustiZvuk(0);
                            Application.LoadLevel(2);
                        }
                        else if (rez2 == "3Igra")
                        {
                            if (kom) kom.FlurryDogadjaj("Ulaz FoodDrop");
                            Debug.Log("3Igra");
                            ctrlZvuka.PustiZvuk(0);
                            Application.LoadLevel(3);
                        }
                        else if (rez2 == "4Igra")
                        {
                            if (kom) kom.FlurryDogadjaj("Ulaz Cat vs. Dog");
                            Debug.Log("4Igra");
                            ctrlZvuka.PustiZvuk(0);
                            Application.LoadLevel(4);
                        }
                        else if (rez2 == "5Igra")
                        {
                            if (kom) kom.FlurryDogadjaj("Ulaz Cat vs. Spikes");
                            ctrlZvuka.PustiZvuk(0);
                            Application.LoadLevel(5);
                        }
                        else if (rez2 == "IksOks")
                        {
                            if (kom) kom.FlurryDogadjaj("Ulaz IksOks");
                            ctrlZvuka.PustiZvuk(0);
                            Application.LoadLevel(8);

                        }
                        else if (rez2 == "MasterMind")
                        {
                            if (kom) kom.FlurryDogadjaj("Ulaz MasterMind");
                            // Reset before scene 7 loads.
                            PocetniMastermind.IzMastermind = false;
                            ctrlZvuka.PustiZvuk(0);
                            Application.LoadLevel(7);
                        }

                        else if (rez2 == "LadyDog")
                        {    
                            if (kom) kom.FlurryDogadjaj("OstaleIgre: MyTalkingLadyDog");
                            ctrlZvuka.PustiZvuk(0);

                            // The key passed to the activity can differ from the button name; for
                            // example, MyTalkingElephant sends "Elly".
                            MiniIgrica("LadyDog");
                        }

                        else if (rez2 == "Panda")
                        {
                            if (kom) kom.FlurryDogadjaj("OstaleIgre: MyTalkingPanda");                           
                            ctrlZvuka.PustiZvuk(0);
                            MiniIgrica("Panda");
                        }
                        else if (rez2 == "MyTalkingElephant")
                        {
                            if (kom) kom.FlurryDogadjaj("OstaleIgre: MyTalkingElephant");                          
                            ctrlZvuka.PustiZvuk(0);
                            MiniIgrica("Elly");
                        }
                        else if (rez2 == "Pinokio")
                        {
                            if (kom) kom.FlurryDogadjaj("OstaleIgre: MyTalkingPinnochio");
                            ctrlZvuka.PustiZvuk(0);
                            MiniIgrica("Pinokio");
                        }
                        else if (rez2 == "Kuce")
                        {
                            if (kom) kom.FlurryDogadjaj("OstaleIgre: MyTalkingDog");
                            ctrlZvuka.PustiZvuk(0);
                            MiniIgrica("Kuce");
                        }
                    }
                }
            }

           
        }
	}

    void MiniIgrica(string ime)
    {
        // Reaches the current activity through the static currentActivity field of UnityPlayer and
        // calls its Java method OtvoriIgricu with ime; the using blocks dispose both Java
        // references.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("OtvoriIgricu", ime);
            }
        }
    }

    string RaycastFunct(Vector3 tach)
    {

        Vector3 touchCoordinates = tach + Vector3.forward * 4.71f;

        Ray ray = HudCamera.ScreenPointToRay(touchCoordinates);



        RaycastHit infoOriginal;

        // Returns the name of the first collider within 30 units along the HudCamera ray, or
        // string.Empty on a miss.
        if (Physics.Raycast(ray, out infoOriginal, 30))
        {
            return infoOriginal.transform.name;
        }
        else
        {
            return string.Empty;
        }
    }
}
