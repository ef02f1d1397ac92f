/*
 * Runs a two-sided tap minigame in rounds. At the start of each round, Start or Nova randomly
 * picks a layout, which resets positions and enables two of the four Delovi. Every unpaused frame,
 * Update moves Levo right and Desno left by Brzina. A tap on either half of the screen plays the
 * jump animation of that side's active piece, once per side per round, and the round's first tap
 * starts ProveriSkok, which adds a point a second later unless Poginuo has run. KrajJedne moves
 * play to the next round; Poginuo ends the game, saves the best score in PlayerPrefs and reveals
 * the end screen after a second.
 */
using UnityEngine;
using System.Collections;

public class KontrolaWatchOut : MonoBehaviour
{
    public AudioSource GameOver;
    /// <summary>
    /// Played on every tap that is accepted in Update; GameOver is played once, in Poginuo.
    /// </summary>
    public AudioSource Jump;
    /// <summary>
    /// Distance per frame passed to MoveTowards, so speed is tied to frame rate, not time; grows by
    /// 0.003 every 5 points and starts again at 0.06 in PocniOpet.
    /// </summary>
    private float Brzina = 0.06f;

    /// <summary>
    /// All four renderers receive the same Boje entry each time PromeniBoju runs.
    /// </summary>
    public SpriteRenderer Belo;
    public SpriteRenderer Sivo;

    public SpriteRenderer Belo2;
    public SpriteRenderer Sivo2;

    /// <summary>
    /// After each full pass through the eight colors, one of these two backgrounds is switched off
    /// and the other on; prva records which one is showing.
    /// </summary>
    public GameObject PrvaPozadina;
    public GameObject DrugaPozadina;

    private bool prva = true;

    /// <summary>
    /// Needs at least 8 entries, because PromeniBoju indexes it from 0 to 7.
    /// </summary>
    public Color[] Boje;
    public TextMesh Brojka;
    /// <summary>
    /// Current score: raised only by ProveriSkok and set back to 0 by PocniOpet.
    /// </summary>
    private int broj = 0;
    /// <summary>
    /// Levo is driven toward x=1000 and Desno toward x=-1000, keeping their own y; VratiPozicije
    /// puts both back at (0, -1.5, 0).
    /// </summary>
    public Transform Levo, Desno;
    /// <summary>
    /// Four pieces: 0 and 1 sit on the left (local x -2.55) and 2 and 3 on the right (2.55); 0 and
    /// 3 are enabled when LevoVeliki, 1 and 2 otherwise.
    /// </summary>
    public GameObject[] Delovi;
    /// <summary>
    /// Taps accepted this round on each side; a side ignores taps once its count is 1, until Nova
    /// or PocniOpet reset it.
    /// </summary>
    private int BrojKlikaLevo = 0;
    private int BrojKlikaDesno = 0;

    /// <summary>
    /// Set only by PustiLevoVeliki and PustiDesnoVeliki. It picks which piece KlikLevo and
    /// KlikDesno animate, and which mover keeps sliding after the game ends.
    /// </summary>
    private bool LevoVeliki = false;

    /// <summary>
    /// True from Poginuo until PocniOpet; it blocks taps, scoring, new rounds and VratiPozicije.
    /// </summary>
    private bool Kraj = false;
    public GameObject KrajEkran;

    public TextMesh ScoreText;
    public TextMesh HighscoreText;

    /// <summary>
    /// Index into Boje, cycling through 0..7.
    /// </summary>
    private int BojaPoRedu = 0;

    private string rez;
    private bool Pauza;
    public GameObject PauzaEkran;
    public GameObject HUD;

    // Use this for initialization
    void Start()
    {

        // Range(0, 100) yields 0..99, so this is an even split between the two layouts.
        if (UnityEngine.Random.Range(0, 100) < 50)
        {
            PustiLevoVeliki();
        }
        else
        {
            PustiDesnoVeliki();
        }

        KontrolaMacke.UsaoUMiniIgricu = true;

    }

    /// <summary>
    /// timeScale 0 stops the WaitForSeconds coroutines, but Update keeps running and Brzina is not
    /// scaled by time, so the movers are held still by Update's PauzaEkran check instead.
    /// </summary>
    public void PAUSE()
    {
        
        Pauza = true;
        Time.timeScale = 0;
        PauzaEkran.SetActive(true);
        HUD.SetActive(false);
    }

    public void PromeniBoju()
    {
        // Example: with BojaPoRedu at 7 it becomes 8 and wraps to 0. Since this runs every 5
        // points, the first wrap and background swap happen at score 40.
        BojaPoRedu++;
        if (BojaPoRedu == 8)
        {
            BojaPoRedu = 0;
        }
        Belo.color = Boje[BojaPoRedu];
        Sivo.color = Boje[BojaPoRedu];

        Belo2.color = Boje[BojaPoRedu];
        Sivo2.color = Boje[BojaPoRedu];

        if (BojaPoRedu == 0)
        {
            if (prva)
            {
                prva = false;
                PrvaPozadina.SetActive(false);
                DrugaPozadina.SetActive(true);
            }
            else
            {
                prva = true;
                PrvaPozadina.SetActive(true);
                DrugaPozadina.SetActive(false);
            }
        }
    }

    public void Poginuo()
    {
        Debug.Log("Kraj");
        GameOver.Play();
        Kraj = true;
        // The value sent to Komunikacija is always the best score so far; a score equal to the
        // stored one counts as no new record.
        ScoreText.text = "" + broj;
        if (PlayerPrefs.HasKey("HighScoreWatch"))
        {
            int Stara = PlayerPrefs.GetInt("HighScoreWatch");
            if (Stara < broj)
            {
                //ima novi highscore
                HighscoreText.text = "" + broj;
                PlayerPrefs.SetInt("HighScoreWatch", broj);
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("WatchOutScore", broj);
                }
            }
            else
            {
                //nema novi highscore
                HighscoreText.text = "" + Stara;
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("WatchOutScore", Stara);
                }
            }

        }
        else
        {
            HighscoreText.text = "" + broj;
            PlayerPrefs.SetInt("HighScoreWatch", broj);
            if (GameObject.Find("Komunikacija") != null)
            {
                GameObject.Find("Komunikacija").SendMessage("WatchOutScore", broj);
            }
        }

        // The end screen shows after one second of scaled time.
        StartCoroutine("UpaliZadnji");
        KontrolaMacke.PoceoDaIgraMiniIgricu = true;
    }

    IEnumerator UpaliZadnji()
    {
        yield return new WaitForSeconds(1.0f);
        KrajEkran.SetActive(true);
    }

    /// <summary>
    /// Started only by the first accepted tap of a round. Example: the point for score 10 triggers
    /// PromeniBoju and raises Brzina to 0.06 + 2 × 0.003 = 0.066.
    /// </summary>
    IEnumerator ProveriSkok()
    {
        yield return new WaitForSeconds(1.0f);
        // Poginuo may have run during the wait, so a round that ended in death scores nothing.
        if (!Kraj)
        {
            broj++;
            if (broj % 5 == 0)
            {
                PromeniBoju();
                Brzina += 0.003f;
            }

            Brojka.text = "" + broj;
        }
    }

    /// <summary>
    /// Opens the pause screen when the app loses focus, unless the game is over or the pause screen
    /// is already up.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            if (!Kraj)
            {
                if (!PauzaEkran.activeInHierarchy)
                {
                    Debug.Log("pauza");
                    Pauza = true;
                    Time.timeScale = 0;
                    PauzaEkran.SetActive(true);
                    HUD.SetActive(false);
                }
            }
        }
    }

    public void palimPauzu()
    {
        Pauza = true;
        Time.timeScale = 0;
        PauzaEkran.SetActive(true);
        HUD.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape does nothing while either the pause or the end screen is showing; when
            // Komunikacija.Chartboost is set, it sends SkloniChartboost instead of pausing.
            if (!PauzaEkran.activeInHierarchy)
            {
                if (!KrajEkran.activeInHierarchy)
                {
                    if (!Komunikacija.Chartboost)
                    {
                        Pauza = true;
                        Time.timeScale = 0;
                        PauzaEkran.SetActive(true);
                        HUD.SetActive(false);
                    }
                    else
                    {
                        GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                    }
                }
            }
        }

        if (Input.GetMouseButtonDown(0)) {
            if (!Kraj) {
                if (!PauzaEkran.activeInHierarchy) {
                    rez = RaycastFunct(Input.mousePosition);
                    if (rez == "PauzaDugme") {
                        Debug.Log("pauza");
                        Pauza = true;
                        Time.timeScale = 0;
                        PauzaEkran.SetActive(true);
                        HUD.SetActive(false);
                    }
                    else {
                        // The side is chosen by the tap's world x under the main camera: x < 0
                        // counts as left.
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x < 0) {
                            if (BrojKlikaLevo == 0) {
                                Jump.Play();
                                KlikLevo();
                                BrojKlikaLevo++;
                                // The sum is 1 only on the round's first accepted tap, so each
                                // round starts at most one ProveriSkok.
                                if ((BrojKlikaDesno + BrojKlikaLevo) == 1) {
                                    StartCoroutine("ProveriSkok");
                                }
                            }
                        }
                        else {
                            if (BrojKlikaDesno == 0) {
                                Jump.Play();
                                KlikDesno();
                                BrojKlikaDesno++;
                                if ((BrojKlikaDesno + BrojKlikaLevo) == 1) {
                                    StartCoroutine("ProveriSkok");
                                }
                            }
                        }
                    }
                }
            }
        }

        if (!PauzaEkran.activeInHierarchy) {
            if (!Kraj) {
                Levo.position = Vector3.MoveTowards(Levo.position, new Vector3(1000, Levo.position.y, 0), Brzina);
                Desno.position = Vector3.MoveTowards(Desno.position, new Vector3(-1000, Desno.position.y, 0), Brzina);
            }
            else {
                // After game over, only the mover on the big side (Levo when LevoVeliki) keeps
                // going.
                if (LevoVeliki) {
                    Levo.position = Vector3.MoveTowards(Levo.position, new Vector3(1000, Levo.position.y, 0), Brzina);
                }
                else {
                    Desno.position = Vector3.MoveTowards(Desno.position, new Vector3(-1000, Desno.position.y, 0), Brzina);
                }
            }
        }
    }

    /// <summary>
    /// Leaves the layout, LevoVeliki, color index and background as they were.
    /// </summary>
    public void PocniOpet()
    {
        // Cleared first, since VratiPozicije does nothing while the game is over.
        Kraj = false;
        VratiPozicije();
        broj = 0;
        Brzina = 0.06f;
        Brojka.text = "0";
        BrojKlikaLevo = 0;
        BrojKlikaDesno = 0;
    }

    public void KlikLevo()
    {
        Debug.Log("KlikLevo");
        // Animates whichever left piece the current layout has enabled: 0 when LevoVeliki, 1
        // otherwise.
        if (LevoVeliki)
        {
            Delovi[0].GetComponent<Animation>().Play("Skok");
        }
        else
        {
            Delovi[1].GetComponent<Animation>().Play("Skok");
        }
    }

    public void KrajJedne()
    {
        // Ignored once the game is over.
        if (!Kraj)
            StartCoroutine("Nova");
    }

    /// <summary>
    /// The wait shrinks with score: 0.5 s below 5 points, 0.4 s from 5 to 9, and 0.03 s from 10 on.
    /// Kraj is checked again afterwards, because Poginuo can run during the wait.
    /// </summary>
    IEnumerator Nova()
    {
        if (broj < 5)
        {
            yield return new WaitForSeconds(0.5f);
        }
        else
        {
            if (broj < 10)
            {
                yield return new WaitForSeconds(0.4f);
            }
            else
            {
                yield return new WaitForSeconds(0.03f);
            }
        }
        if (!Kraj)
        {
            BrojKlikaLevo = 0;
            BrojKlikaDesno = 0;
            if (UnityEngine.Random.Range(0, 100) < 50)
            {
                PustiLevoVeliki();
            }
            else
            {
                PustiDesnoVeliki();
            }
        }
    }

    public void KlikDesno()
    {
        // Animates whichever right piece the current layout has enabled: 3 when LevoVeliki, 2
        // otherwise.
        if (LevoVeliki)
        {
            Delovi[3].GetComponent<Animation>().Play("Skok");
        }
        else
        {
            Delovi[2].GetComponent<Animation>().Play("Skok");
        }
    }

    public void VratiPozicije()
    {
        if (!Kraj)
        {
            Delovi[0].transform.localPosition = new Vector3(-2.55f, 0, 0);
            Delovi[1].transform.localPosition = new Vector3(-2.55f, 0, 0);
            Delovi[2].transform.localPosition = new Vector3(2.55f, 0, 0);
            Delovi[3].transform.localPosition = new Vector3(2.55f, 0, 0);

            Levo.transform.position = new Vector3(0, -1.5f, 0);
            Desno.transform.position = new Vector3(0, -1.5f, 0);
        }
    }

    public void PustiDesnoVeliki()
    {
        // LevoVeliki is set before the reset and piece switching, so KlikLevo, KlikDesno and
        // Update see the new layout.
        LevoVeliki = false;
        VratiPozicije();
        Delovi[0].SetActive(false);
        Delovi[1].SetActive(true);
        Delovi[2].SetActive(true);
        Delovi[3].SetActive(false);
    }

    public void PustiLevoVeliki()
    {
        LevoVeliki = true;
        VratiPozicije();
        Delovi[0].SetActive(true);
        Delovi[1].SetActive(false);
        Delovi[2].SetActive(false);
        Delovi[3].SetActive(true);
    }

    /// <summary>
    /// Returns the name of the first transform the ray hits within 30 units, or an empty string;
    /// the screen point has its z raised by 4.71 before the ray is made.
    /// </summary>
    private string RaycastFunct(Vector3 tach) {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(tach + new Vector3(0, 0, 4.71f));
        if (Physics.Raycast(ray, out hit, 30.0f)) {
            return hit.transform.name;
        }
        return string.Empty;
    }
}
