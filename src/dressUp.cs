/*
 * Runs the dress-up room: each frame it pins the first point of each line renderer to its matching
 * transform, and turns mouse clicks on HUD objects into glasses or outfit changes. A press
 * raycasts from the HUD camera and keeps the hit name, and the release acts only on the same
 * object whose name contains "Duggme". Outfit and glasses indices are saved to PlayerPrefs and
 * read back in Start. Each change sets static flags on KontrolaMacke and starts a delayed tutorial
 * message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class dressUp : MonoBehaviour
{
    public ZvuciSve ctrlZvuka;

    public GameObject[] Efekti;

    public LineRenderer[] Linije;

    public KontrolaMacke SkriptaMacka;

    public Transform[] Tacke;

    public GameObject[] Kape;

    public GameObject[] Naocare;

    public Material Odelo;

    private int BrojTrenutnoOdelo;

    public Camera HudCamera;

    private int TrenutnoSelektovan;

    private int BrojTrenutneKape = -1;

    /// <summary>
    /// A value of -1 means no glasses are shown. Otherwise it is an index into Naocare.
    /// </summary>
    private int BrojTrenutneNaocare = -1;

    private bool promeniStajling;

    private string rez = string.Empty;

    public GameObject inAppDugme;
    /// <summary>
    /// This is not reset in OnEnable, so the tutorial message is sent at most once for this
    /// component.
    /// </summary>
    private bool jednom = true;

    void Start()
    {
        // A missing key reads as 0, which is the first outfit and the first glasses.
        BrojTrenutnoOdelo = PlayerPrefs.GetInt("odelo");
        BrojTrenutneNaocare = PlayerPrefs.GetInt("naocare");	
    }

    void OnEnable()
    {
        promeniStajling = false;

        KontrolaMacke.DaLiJeUDressUPSoba = true;
        KontrolaMacke.DaLiJePromenioJednuKombinaciju = false;

        // The purchase button shows only when the "tutorijal" key exists and the "KupljenInApp"
        // key does not.
        if (PlayerPrefs.HasKey("tutorijal") && !PlayerPrefs.HasKey("KupljenInApp"))
        {
            inAppDugme.SetActive(true);
        }else
        {
            inAppDugme.SetActive(false);
        }
    }

    void OnDisable()
    {
        KontrolaMacke.DaLiJeUDressUPSoba = false;
    }

    void Update()
    {
        // Tacke is indexed by the same i, so it needs at least as many entries as Linije.
        for (int i = 0; i < Linije.Length; i++)
        {
            Linije[i].SetPosition(0, Tacke[i].position);
        }

        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
            if (rez.Contains("Duggme"))
            {
                AnimateButton(GameObject.Find(rez), 1);
            }
        }else if (Input.GetMouseButtonUp(0))
        {
            if (rez.Contains("Duggme"))
            {
                string rez2 = RaycastFunct(Input.mousePosition);

                // Dragging off the button before release cancels the action, because the press and
                // release must hit the same object.
                if (rez == rez2)
                {
                    Debug.Log(rez);
                    if (rez2 == "NaocareDuggme")
                    {
                        ctrlZvuka.PustiZvuk(0);
                        PromeniNaocare();
                    }else if (rez2 == "SkinDuggme")
                    {
                        ctrlZvuka.PustiZvuk(0);
                        PromeniOdelo();
                    }
                }
            }
        }
    }

    public void PromeniOdelo()
    {
        Efekti[1].SetActive(true);
        // The index is reread from PlayerPrefs so that a value saved elsewhere is used.
        BrojTrenutnoOdelo = PlayerPrefs.GetInt("odelo");
        BrojTrenutnoOdelo++;
        // Outfits cycle from 0 to 10. For example, 10 becomes 11, which wraps to 0 and loads
        // "Odela/Textura0".
        if (BrojTrenutnoOdelo == 11)
        {
            BrojTrenutnoOdelo = 0;
        }
        Odelo.mainTexture = Resources.Load("Odela/Textura" + BrojTrenutnoOdelo) as Texture;
        PlayerPrefs.SetInt("odelo", BrojTrenutnoOdelo);

        promeniStajling = true;
        KontrolaMacke.DaLiJePromenioJednuKombinaciju = true;
        SkriptaMacka.PremiumAnimacije(18);

        // Each change starts another coroutine, but jednom lets only the first one send the
        // message.
        StartCoroutine("TerajDaljeTutorijal");
    }

    public void PromeniNaocare()
    {
        Efekti[0].SetActive(true);
        // Glasses cycle from -1 up to Length-1. With 3 entries, 2 becomes 3, then -1, and the loop
        // hides all of them.
        BrojTrenutneNaocare++;
        if (BrojTrenutneNaocare >= Naocare.Length)
        {
            BrojTrenutneNaocare = -1;
            Naocare[Naocare.Length - 1].SetActive(false);
        }
        for (int i = 0; i < Naocare.Length; i++)
        {
            if (i == BrojTrenutneNaocare)
            {
                Naocare[i].SetActive(true);
            }else
            {
                Naocare[i].SetActive(false);
            }
        }

        PlayerPrefs.SetInt("naocare", BrojTrenutneNaocare);
        promeniStajling = true;
        KontrolaMacke.DaLiJePromenioJednuKombinaciju = true;
        SkriptaMacka.PremiumAnimacije(18);

        StartCoroutine("TerajDaljeTutorijal");
    }

    IEnumerator TerajDaljeTutorijal()
    {
        yield return new WaitForSeconds(2f);

        if (jednom == true)
        {
            jednom = false;
            // This needs an active object named "Glavni" in the scene.
            GameObject.Find("Glavni").SendMessage("ProveriTutorijal", 0);
        }
    }

    void AnimateButton(GameObject btn, int Onoff)
    {
        if (Onoff == 1)
        {
            if (btn.name.Contains("Duggme"))
            {
                ctrlZvuka.PustiZvuk(1);
                // The button needs an Animation with a "click_Button" clip, which plays at double
                // speed.
                btn.GetComponent<Animation>()["click_Button"].speed = 2f;
                btn.GetComponent<Animation>().Play("click_Button");
            }
        }else
        {
            if (btn.name.Contains("Duggme"))
            {
            }
        }
    }

    string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        // The raycast reaches at most 30 units. A miss returns an empty string, which never
        // matches "Duggme".
        if (Physics.Raycast(ray, out hit, 30.0f))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }
}
