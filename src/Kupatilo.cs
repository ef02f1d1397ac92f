/*
 * Runs a bathing scene in which the player drags a sponge to put foam on the cat and a shower to
 * rinse it off. On each press, Update raycasts and picks the sponge, shower or tap by the hit
 * object's name. The picked tool follows the pointer while held and eases back to its start pose
 * after release. Sponge strokes near the centre spawn foam as children of celaMacka. Releasing the
 * shower after sponging, with no foam clone left, marks the cat bathed and schedules a tutorial
 * step. State is shared through KontrolaMacke statics and through SendMessage calls to scene
 * objects found by name.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

public class Kupatilo : MonoBehaviour {

    public ZvuciSve ctrlZvuka;
    public GameObject[] deloviTutorijala;
    public GameObject Tus;
    public GameObject Sundjer;
    public GameObject vodaTus;
    public GameObject pena;
    public GameObject celaMacka;
    public KontrolaMacke SkriptaMacka;
    public GameObject mehurici;

    public GameObject inAppDugme;
    /// <summary>
    /// Gate for PustiAnimaciju: while true, the next contact starts the bathing animation.
    /// Releasing either tool sets it back to true.
    /// </summary>
    private bool animacijaJednom = true;
    /// <summary>
    /// Resting poses of the shower and sponge, captured in Start. Update eases each tool back
    /// toward its pose whenever it is not held.
    /// </summary>
    private Vector3 pocPozTus;
    private Vector3 pocPozSundjer;
    private Quaternion pocRotSundjer;
    private Quaternion pocRotTus;
    private string rez;
    private string rez1;
    /// <summary>
    /// Each flag is true between a press and a release on its tool. Update moves a tool with the
    /// pointer only while its flag is set.
    /// </summary>
    private bool poceoTus;
    private bool poceoSundjer;
    /// <summary>
    /// Counts every frame the sponge is held and is never reset here. Its remainders pick the foam
    /// size and decide when bubbles appear.
    /// </summary>
    private int brojacPena;
    /// <summary>
    /// Set when the sponge is pressed. A shower release completes the bath only while this is true;
    /// it is cleared on completion and in OnDisable.
    /// </summary>
    private bool koristioSundjer;
    private bool vecKoristioSundjer;
    /// <summary>
    /// Set to true when the right-side sponge branch lays foam, and false in the other branches.
    /// </summary>
    private bool praviPenu;
    /// <summary>
    /// Captures the tools' resting poses before anything moves them. The sponge hint animation
    /// plays when the cat asks for a bath, or when no tutorial key is saved; in the second case the
    /// first two tutorial parts are also shown and the third is hidden.
    /// </summary>
    void Start()
    {
        pocRotTus = Tus.transform.rotation;
        pocPozTus = Tus.transform.position;
        pocPozSundjer = Sundjer.transform.position;
        pocRotSundjer = Sundjer.transform.rotation;
        if (KontrolaMacke.TraziDaSeKupa)
        {
            Sundjer.GetComponent<Animation>().Play("sundjer");
        }
        if (!PlayerPrefs.HasKey("tutorijal"))
        {
           deloviTutorijala[0].SetActive(true);
           deloviTutorijala[1].SetActive(true);
           deloviTutorijala[2].SetActive(false);
           Sundjer.GetComponent<Animation>().Play("sundjer");
        }
    }

    /// <summary>
    /// Marks the bathroom as active. The in-app button shows only when the tutorial key exists and
    /// no purchase key is saved. Each time the scene opens, the object named Dugmici is asked to
    /// recompute bathroom energy.
    /// </summary>
    void OnEnable()
    {
        KontrolaMacke.DaLiJeUKupatilo = true;

        if (PlayerPrefs.HasKey("tutorijal") && !PlayerPrefs.HasKey("KupljenInApp"))
        {
            inAppDugme.SetActive(true);
        }
        else
        {
            inAppDugme.SetActive(false);
        }
        GameObject.Find("Dugmici").SendMessage("IzracnajEnergijuKupatila");
    }

    /// <summary>
    /// Leaving destroys every foam object tagged penatag, so ImaPenu and the sponge flag are reset
    /// too and a later return starts with no foam.
    /// </summary>
    void OnDisable()
    {
        KontrolaMacke.DaLiJeUKupatilo = false;
        KontrolaMacke.ImaPenu = false;
        GameObject[] pene = GameObject.FindGameObjectsWithTag("penatag");

        for (int i = 0; i < pene.Length; i++)
        {
            Destroy(pene[i]);
        }

        koristioSundjer = false;
    }

    // Update is called once per frame
    void Update()
    {
        // ImaPenu is recomputed every frame from whether any penatag object exists.
        GameObject[] pene = GameObject.FindGameObjectsWithTag("penatag");
        if (pene.Length != 0)
        {
            KontrolaMacke.ImaPenu = true;
        }
        else
        {
            KontrolaMacke.ImaPenu = false;
        }
        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
            // Tools are matched by substring, so any hit name containing Sundjer or Tus counts,
            // and the sponge test runs first. A miss returns an empty string, which matches
            // nothing.
            if (rez.Contains("Sundjer"))
            {
                PoceoSundjer();
            }
            else if (rez.Contains("Tus"))
            {
                PoceoTus();

                ctrlZvuka.PustiLoop(6);
            }
            else if (rez.Contains("Slavina"))
            {
                // The tap only starts looped sound 19 and sets no tool flag.
                ctrlZvuka.PustiLoop(19);
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            // On release only one tool ends, and the shower is checked first. Its looped sound 6
            // is stopped together with ZavrsiTus.
            if (poceoTus)
            {
                
                ZavrsiTus();
                ctrlZvuka.ZaustaviLoop(6);
            }
            else if (poceoSundjer)
            {

                ZavrsiSundjer();
            }
        }

        if (poceoTus)
        {
            // Projects the pointer into the world at a fixed depth of 7.823821. Only x and y are
            // used, so the tool keeps its own z.
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 7.823821f));
            float x = mousePosition.x;
            float y = mousePosition.y;
            Tus.transform.position = new Vector3(x, y, Tus.transform.position.z);

            // The shower tilts toward a side-dependent angle, closing 5% of the gap each frame.
            // Within 0.3 of x = 0 it triggers PustiAnimaciju, which fires once per hold.
            if (x > 0)
            {
                Quaternion rotacija = Quaternion.Euler(0f, 22f, 337f);
                Tus.transform.rotation = Quaternion.Lerp(Tus.transform.rotation, rotacija, 0.05f);
                if (Mathf.Abs(Tus.transform.position.x) < 0.3f)
                {
                    PustiAnimaciju();
                }
            }
            else
            {
                Quaternion rotacija = Quaternion.Euler(0f, 22f, 22f);
                Tus.transform.rotation = Quaternion.Lerp(Tus.transform.rotation, rotacija, 0.05f);
                if (Mathf.Abs(Tus.transform.position.x) < 0.3f)
                {
                    PustiAnimaciju();
                }
            }


        }
        else
        {
            // While the shower is not held, it slides back at 0.05 units per frame, and its
            // rotation closes 5% of the remaining angle per frame.
            Tus.transform.position = Vector3.MoveTowards(Tus.transform.position, pocPozTus, 0.05f);
            Tus.transform.rotation = Quaternion.Lerp(Tus.transform.rotation, pocRotTus, 0.05f);
        }

        if (poceoSundjer)
        {
            Vector3 mousePosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 7.823821f));
            float x = mousePosition.x;
            float y = mousePosition.y;

            Sundjer.transform.position = new Vector3(x, y, Sundjer.transform.position.z);
            // Incremented on every held frame, whether or not foam is laid.
            brojacPena++;




            // On the right side, foam is laid only when |x| < 0.3 and 0 < y < 1.4. The left branch
            // uses 0.1 <= y instead and different size moduli.
            if (x > 0)
            {
                Quaternion rotacija = Quaternion.Euler(349f, 254f, 68f);
                Sundjer.transform.rotation = Quaternion.Lerp(Sundjer.transform.rotation, rotacija, 0.05f);
                if (Mathf.Abs(Sundjer.transform.position.x) < 0.3f)
                {
                    if (Sundjer.transform.position.y > 0f)
                    {
                        if (Sundjer.transform.position.y < 1.4f)
                        {
                            GameObject PenaNovi = (GameObject)Instantiate(pena, Sundjer.transform.position, rotacija);
                            
                            // Size comes from the frame count. Multiples of 5 give 0.2, other
                            // multiples of 7 give 0.3, and the rest give 0.4. For example, frame
                            // 35 gives 0.2 because the 5 test wins, frame 14 gives 0.3 and frame
                            // 13 gives 0.4.
                            if (brojacPena % 5 == 0)
                            {
                                PenaNovi.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
                            }
                            else if (brojacPena % 7 == 0)
                            {
                                PenaNovi.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                            }
                            else
                            {
                                PenaNovi.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                            }
                            


                            // Parenting to celaMacka keeps each foam blob attached to the cat
                            // object.
                            PenaNovi.transform.parent = celaMacka.transform;
                            // On a foam-laying frame whose count is a multiple of 40, sound 11
                            // also plays and bubbles spawn at the pointer's x and y, at z = -2.
                            if (brojacPena % 40 == 0)
                            {
                                ctrlZvuka.PustiZvuk(11);
                                Instantiate(mehurici, new Vector3(mousePosition.x, mousePosition.y, -2f), Quaternion.identity);
                            }
                            PustiAnimaciju();
                            praviPenu = true;

                            
                            // On this side, every foam-laying frame sends SmanjiStroku to Muve
                            // when that object exists.
                            if (GameObject.Find("Muve") != null && praviPenu)
                            {
                                GameObject.Find("Muve").SendMessage("SmanjiStroku");
                            }
                        }
                        else
                        {
                            praviPenu = false;
                        }

                        }
                    else
                    {
                        praviPenu = false;
                    }
                    
                }
                else
                {
                    praviPenu = false;
                }
            }
            else
            {
                // In the left branch praviPenu is cleared first, and no SmanjiStroku message is
                // sent from here.
                praviPenu = false;
                Quaternion rotacija = Quaternion.Euler(352f, 289f, 80f);
                Sundjer.transform.rotation = Quaternion.Lerp(Sundjer.transform.rotation, rotacija, 0.05f);
                if (Mathf.Abs(Sundjer.transform.position.x) < 0.3f)
                {
                    if (Sundjer.transform.position.y >= 0.1f)
                    {
                        if (Sundjer.transform.position.y < 1.4f)
                        {
                            GameObject PenaNovi = (GameObject)Instantiate(pena, Sundjer.transform.position, rotacija);
                            
                            PenaNovi.transform.parent = celaMacka.transform;
                            // Left-side sizes: multiples of 4 give 0.2, other multiples of 6 give
                            // 0.3, and the rest give 0.4. For example, 12 gives 0.2 and 18 gives
                            // 0.3.
                            if (brojacPena % 4 == 0)
                            {
                                PenaNovi.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
                            }
                            else if (brojacPena % 6 == 0)
                            {
                                PenaNovi.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
                            }
                            else
                            {
                                PenaNovi.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);
                            }
                            if (brojacPena % 40 == 0)
                            {
                                ctrlZvuka.PustiZvuk(11);
                                Instantiate(mehurici, new Vector3(mousePosition.x, mousePosition.y, -2f), Quaternion.identity);
                            }
                            PustiAnimaciju();
                        }

                    }

                }
            }
            
        }
        else
        {
            Sundjer.transform.position = Vector3.MoveTowards(Sundjer.transform.position, pocPozSundjer, 0.05f);
            Sundjer.transform.rotation = Quaternion.Lerp(Sundjer.transform.rotation, pocRotSundjer, 0.05f);
        }
    }

    /// <summary>
    /// Stops the shower hint animation, turns the water on and hides all tutorial parts. If the
    /// sponge has been used, it also sends SmanjiMuve and SmanjiStroku to Muve.
    /// </summary>
    void PoceoTus()
    {
        Tus.GetComponent<Animation>().Stop("Tus");

        poceoTus = true;
        vodaTus.SetActive(true);

        deloviTutorijala[0].SetActive(false);
        deloviTutorijala[1].SetActive(false);
        deloviTutorijala[2].SetActive(false);

        if (GameObject.Find("Muve") != null && koristioSundjer)
        {
            GameObject.Find("Muve").SendMessage("SmanjiMuve");
            GameObject.Find("Muve").SendMessage("SmanjiStroku");
            
        }
    }

    /// <summary>
    /// Shower release has three outcomes. With no foam clone left after sponging, the bath
    /// completes: animation 17 plays, the bath flags flip, tutorial step 2 is sent after 3 s, loop
    /// 14 stops and UgasiMuve is sent. With foam still present, animation 161 plays and the shower
    /// hint and bath request are set again. Otherwise only animation 161 plays.
    /// </summary>
    void ZavrsiTus()
    {
        poceoTus = false;
        vodaTus.SetActive(false);
        // Re-arming lets the next hold trigger the bathing animation again.
        animacijaJednom = true;
        Debug.Log(" Zavrsio Tusiranje " + koristioSundjer);
        if (GameObject.Find("Pena(Clone)") == null && koristioSundjer)
        {
            Debug.Log(" Zavrsio Tusiranje1");
            koristioSundjer = false;
            SkriptaMacka.PremiumAnimacije(17);
            KontrolaMacke.TraziDaSeKupa = false;
            KontrolaMacke.DaLiJeOkupana = true;
            
            deloviTutorijala[0].SetActive(false);
            deloviTutorijala[1].SetActive(false);
            deloviTutorijala[2].SetActive(false);
            
            StartCoroutine("SaljiDaljeZaTutorijal");
            ctrlZvuka.ZaustaviLoop(14);
            if (GameObject.Find("Muve") != null)
            {
                GameObject.Find("Muve").SendMessage("UgasiMuve");
            }
            // Cleared so the next first sponge release clears DaLiJeOkupana again.
            vecKoristioSundjer = false;
        }
        else if (GameObject.Find("Pena(Clone)") != null)
        {
            SkriptaMacka.PremiumAnimacije(161);
            Tus.GetComponent<Animation>().Play("Tus");
            KontrolaMacke.TraziDaSeKupa = true;
        }
        else
        {
            SkriptaMacka.PremiumAnimacije(161);
        }
    }


    /// <summary>
    /// Waits 3 seconds of scaled time, then asks Glavni to check tutorial step 2. The wait does not
    /// finish while Time.timeScale is 0.
    /// </summary>
    IEnumerator SaljiDaljeZaTutorijal()
    {
        yield return new WaitForSeconds(3f);
        GameObject.Find("Glavni").SendMessage("ProveriTutorijal",2);
    }

    /// <summary>
    /// Called on every frame a tool is within 0.3 of x = 0. The flag lets it fire only on the first
    /// such frame per hold: animation 1 plays at once and animation 16 after 0.05 s.
    /// </summary>
    void PustiAnimaciju()
    {
        
        if (animacijaJednom)
        {
            animacijaJednom = false;
            SkriptaMacka.PremiumAnimacije(1);
            StartCoroutine("AnimacijaKupanje");
        }
    }

    IEnumerator AnimacijaKupanje()
    {

        yield return new WaitForSeconds(0.05f);
       
        SkriptaMacka.PremiumAnimacije(16);
    }

    
   
    /// <summary>
    /// Marks the sponge as used and the cat as not bathed the moment it is pressed, then stops the
    /// sponge hint and hides the tutorial parts.
    /// </summary>
    void PoceoSundjer()
    {
        Sundjer.GetComponent<Animation>().Stop("sundjer");
        koristioSundjer = true;
        poceoSundjer = true;
        KontrolaMacke.DaLiJeOkupana = false;

        deloviTutorijala[0].SetActive(false);
        deloviTutorijala[1].SetActive(false);
        deloviTutorijala[2].SetActive(false);
    }

    void ZavrsiSundjer()
    {
        poceoSundjer = false;
        SkriptaMacka.PremiumAnimacije(161);
        animacijaJednom = true;
        // Only the first sponge release after a completed rinse clears DaLiJeOkupana, so the cat
        // counts as bathed only once the foam is rinsed. Later releases leave it as it is.
        if (!vecKoristioSundjer)
        {
            vecKoristioSundjer = true;
            KontrolaMacke.DaLiJeOkupana = false;
        }
        // After a sponge stroke only the third tutorial part shows, and the shower hint animation
        // plays.
        deloviTutorijala[0].SetActive(false);
        deloviTutorijala[1].SetActive(false);
        deloviTutorijala[2].SetActive(true);
        Tus.GetComponent<Animation>().Play("Tus");
        // Every sponge release sends StaniSmanjiStroku to Muve when that object exists.
        if (GameObject.Find("Muve") != null)
        {

            GameObject.Find("Muve").SendMessage("StaniSmanjiStroku");
        }
    }

    /// <summary>
    /// Returns the name of the first collider hit within 50 units along the main camera's ray
    /// through the screen point, or an empty string on a miss.
    /// </summary>
    string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(tach + (Vector3.forward * 4.71f));  ///z poz gl kamere

        if (Physics.Raycast(ray, out hit, 50))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }

}
