/*
 * Drives the full settings screen. It cycles the UI language, toggles the KeepOnScreen chat-head
 * option, and routes taps to other screens or to the Komunikacija and GooglePlay objects. Imena
 * holds the display names and ImenaLok the keys stored under jezik, and one index picks the same
 * language in both arrays and in IkoniceJezici. OnEnable restores that index from the stored key.
 * PromeniJezik advances it, saves jezik and brojJezika, and then calls xmlParser.PromeniJezik.
 * Start restores the checkbox and sends the matching PodesiChatHead message.
 */
using UnityEngine;
using System;
using ArabicSupport;

// 0 engklski
// 1 franc
// 2 spanski
// 3 rus
// 4 nemacki

public class settingsCeoEkran : MonoBehaviour {

    public GameObject CheckOn;
    public GameObject CheckOff;
    bool CheckBool;

    public ZvuciSve kontrolaZvuka;

    /// <summary>
    /// Imena, ImenaLok and IkoniceJezici are all read with one shared index, so their entries must
    /// line up, and IkoniceJezici needs at least ImenaLok.Length items.
    /// </summary>
    public string[] Imena = { "English", "Français", "Español", "Pусский", "Deutsch", "Português", "العربية", "Nederlands", "Srpski", "Hrvatski", "Melayu", "Türk", "Italiano", "Indonesia", "Việt", "Eλληνικά", "Danske",  "ภาษาไทย", "Polish" };

    string[] ImenaLok = {"Engleski", "Francuski", "Spanski", "Ruski", "Nemacki", "Portugalski", "Arapski", "Holandski", "Srpski", "Hrvatski", "Malezijski", "Turski", "Italijanski", "Indonezanski", "Vietnamski", "Grcki", "Danski", "Tajlandski", "Poljski"};

    public GameObject[] IkoniceJezici;

    public TextMesh ImeJezika;

    /// <summary>
    /// Current language index; it wraps to 0 after the last entry.
    /// </summary>
    int BrojJezik = 0;
    string rez = string.Empty;

    public xmlParser JezikSkripta;

    public Camera HudCamera;

    public Font ObicanFont;
    public Material ObicanFontMaterijal;

    public Font taiFont;
    public Material taiMaterijal;

	void Start () 
    {
        
        // KeepOnScreen defaults to 2, so with no stored value the checkbox starts off; only 1
        // turns it on.
        int pomA = PlayerPrefs.GetInt("KeepOnScreen", 2);


        if(pomA == 1)
        {
            CheckBool = true;
            CheckOn.SetActive(true);
            CheckOff.SetActive(false);

            if (GameObject.Find("Komunikacija") != null)
                 GameObject.Find("Komunikacija").SendMessage("PodesiChatHead", "UpaliHead");
        }
        else
        {
            CheckBool = false;
            CheckOn.SetActive(false);
            CheckOff.SetActive(true);

            if (GameObject.Find("Komunikacija") != null)
                GameObject.Find("Komunikacija").SendMessage("PodesiChatHead", "UgasiHead"); ;
        }


	}

    void OnEnable()
    {
        // This stored index is overwritten below by the index found from the jezik key.
        BrojJezik = PlayerPrefs.GetInt("brojJezika", BrojJezik);
        // pom stays 0, showing Imena[0] with no icon active, when the stored jezik matches no
        // ImenaLok entry.
        int pom = 0;
        string pomIme = PlayerPrefs.GetString("jezik");
        for (int i = 0; i < ImenaLok.Length; i++)
        {
           
              if(ImenaLok[i] == pomIme)
              {
                  IkoniceJezici[i].SetActive(true);
			      pom = i;
              }
              else
              {
                  IkoniceJezici[i].SetActive(false);
              }	 
        }
        BrojJezik = pom;

        // Index 17 uses taiFont and taiMaterijal. Every other index sets the regular font and
        // material again, so moving away from 17 restores them.
        if (pom == 17)
        {
            ImeJezika.font = taiFont;
            ImeJezika.GetComponent<Renderer>().material = taiMaterijal;
        }
        else
        {
            ImeJezika.font = ObicanFont;
            ImeJezika.GetComponent<Renderer>().material = ObicanFontMaterijal;
        }

        ImeJezika.text = Imena[pom];

        // The index 6 name goes through ArabicFixer.Fix after assignment, so the TextMesh shows
        // the fixed form.
        if (pom == 6)
        {
            ImeJezika.text = ArabicFixer.Fix(ImeJezika.text);
        }

    }

    /// <summary>
    /// Advances to the next language. For example, from 18, the last of 19 entries, it wraps to 0.
    /// It then updates the icons and label, stores both the key and the index, and only then calls
    /// JezikSkripta.PromeniJezik.
    /// </summary>
    public void PromeniJezik()
    {
        BrojJezik++;

        // The wrap compares for equality, so BrojJezik must already be below ImenaLok.Length when
        // this method runs.
        if (BrojJezik == ImenaLok.Length)
            BrojJezik = 0;

        for (int i = 0; i < ImenaLok.Length; i++)
        {
              if (i == BrojJezik)
              {
                 IkoniceJezici[i].SetActive(true);
			
              }
              else
              {
                  IkoniceJezici[i].SetActive(false);
              }
        }

        if (BrojJezik == 17)
        {
            ImeJezika.font = taiFont;
            ImeJezika.GetComponent<Renderer>().material = taiMaterijal;
        }
        else
        {
            ImeJezika.font = ObicanFont;
            ImeJezika.GetComponent<Renderer>().material = ObicanFontMaterijal;
        }

        ImeJezika.text = Imena[BrojJezik];

        if (BrojJezik == 6)
        {
            ImeJezika.text = ArabicFixer.Fix(ImeJezika.text);
        }

        // ImenaLok, not Imena, is stored, which matches the lookup in OnEnable.
        PlayerPrefs.SetString("jezik", ImenaLok[BrojJezik]);
        PlayerPrefs.SetInt("brojJezika", BrojJezik);

        JezikSkripta.PromeniJezik();
    }

    void OnDisable()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            rez = RaycastFunct(Input.mousePosition);

            if (rez != string.Empty)
            {
            }

        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (rez != string.Empty)
            {

                string rez2 = RaycastFunct(Input.mousePosition);

                // The tap fires only if the release hits the same object name as the press.
                if (rez == rez2)
                {
                    if (rez2 == "DuggmmeJezik")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        PromeniJezik();
                    }
                    else if (rez2 == "DuggmmeHowToPlay")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 2);
                    }
                    else if (rez2 == "DugmmeShareContact")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 3);
                    }
                    else if (rez2 == "DugmmeCredits")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        // Screen numbers go to the UpaliEkran handler on KontrolaEkrana; if that
                        // object carries kontrolaEkrana, 9 shows ekrani[8].
                        GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 9);
                    }
                    else if (rez2 == "DugmmeMoreGames")
                    {
                        kontrolaZvuka.PustiZvuk(0);
                        GameObject.Find("Komunikacija").SendMessage("MoreGamesLink");
                    }
                    else if (rez2 == "SignInGoogle")
                    {
                        // Sign-in, sign-out and RemoveAds play no click sound, and their messages
                        // go out only if the target object is found.
                        if (GameObject.Find("GooglePlay") != null)
                            GameObject.Find("GooglePlay").SendMessage("LogujSenaLeaderBord");
                    }
                    else if (rez2 == "RemoveAds")
                    {
                        if (GameObject.Find("Komunikacija") != null)
                        {
                            GameObject.Find("Komunikacija").SendMessage("KupiInApp", "sss");
                        }
                    }
                    else if (rez2 == "SignOutGoogle")
                    {
                        if (GameObject.Find("GooglePlay") != null)
                            GameObject.Find("GooglePlay").SendMessage("IzlogujSe");
                    }

                    else if (rez2 == "DugmmeHead")
                    {
                        kontrolaZvuka.PustiZvuk(0);

                        // CheckBool, the two check objects, KeepOnScreen and the PodesiChatHead
                        // message all flip together, so the next Start restores the same state.
                        if (CheckBool)
                        {
                            CheckOn.SetActive(false);
                            CheckOff.SetActive(true);
                            CheckBool = false;

                            PlayerPrefs.SetInt("KeepOnScreen", 2);

                            if(GameObject.Find("Komunikacija") != null)
                            GameObject.Find("Komunikacija").SendMessage("PodesiChatHead", "UgasiHead");
                        }
                        else
                        {
                            CheckOn.SetActive(true);
                            CheckOff.SetActive(false);
                            CheckBool = true;

                            PlayerPrefs.SetInt("KeepOnScreen", 1);

                            if (GameObject.Find("Komunikacija") != null)
                            GameObject.Find("Komunikacija").SendMessage("PodesiChatHead", "UpaliHead");
                        }
                    }
                }
            }

        }

    }

    private void AnimateButton(GameObject btn, int Onoff)
    {
        if (Onoff == 1)
        {
            if (btn.name.Contains("Duggmme"))
            {
                
            }

        }
        else
        {
            if (btn.name.Contains("Dugme"))
            {

            }
        }

    }

    string RaycastFunct(Vector3 tach)
    {

        // Shifts the z of the screen point by 4.71 and casts from HudCamera; a hit within 30 units
        // returns the object name, and a miss returns string.Empty.
        Vector3 touchCoordinates = tach + Vector3.forward * 4.71f;

        Ray ray = HudCamera.ScreenPointToRay(touchCoordinates);



        RaycastHit infoOriginal;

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
