/*
 * Drives the end screen of a minigame. On each Start it bumps a static death counter and, on every
 * second start, asks Komunikacija for ads after 0.44 s; it also sends FlurryDogadjaj with imeIgre.
 * Update handles Escape and three buttons. A button acts only when the release raycast hits the
 * same object as the press: LeaderBoardSve opens the leaderboard for KojaIgrica, Restart reloads
 * the current scene, and Quit loads scene 1 with kontrolaEkrana.izIgrica set.
 */
using UnityEngine;
using System.Collections;

public class KrajIgrice : MonoBehaviour {

    /// <summary>
    /// Static, so it survives scene loads. It starts at 1, so the first Start makes it 2 and
    /// requests ads, then every second Start does the same.
    /// </summary>
    public static int BrojSmrti = 1;
    private string rez = string.Empty;
    /// <summary>
    /// Passed to GPlaySkripta.ShowLeaderBoard.
    /// </summary>
    public int KojaIgrica;

    public GameObject Crno;

    public string imeIgre;

    // Use this for initialization
    void Start () {
        BrojSmrti++;
        if ((BrojSmrti % 2) == 0)
        {
            StartCoroutine("PustiReklame");
        }
        if (GameObject.Find("Komunikacija") != null)
        {
            GameObject.Find("Komunikacija").SendMessage("FlurryDogadjaj", imeIgre);
        }
    }

    IEnumerator PustiReklame()
    {
        yield return new WaitForSeconds(0.44f);
        if (GameObject.Find("Komunikacija") != null)
        {
            GameObject.Find("Komunikacija").SendMessage("Reklame", "KrajMiniIgrice");
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // With Komunikacija.Chartboost set, Escape only sends SkloniChartboost and the scene
            // stays.
            if (!Komunikacija.Chartboost)
            {
                kontrolaEkrana.izIgrica = true;
                Application.LoadLevel(1);
            }
            else
            {
                if (GameObject.Find("Komunikacija") != null)
                {
                    GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
                }
            }
        }

        if (Input.GetMouseButtonDown(0)) {
            // The pressed object's name is kept in rez until release; an empty name means no
            // button.
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty) {
                AnimateButton(GameObject.Find(rez), 1);
            }
        }
        else if(Input.GetMouseButtonUp(0)){
            if (rez != string.Empty)
            {
                AnimateButton(GameObject.Find(rez), 2);
                string RezIzSecond = RaycastFunct(Input.mousePosition);
                // A press dragged off the button and released elsewhere does nothing.
                if (rez == RezIzSecond)
                {
                    if (RezIzSecond == "LeaderBoardSve")
                    {
                        Debug.Log("Otvori leaderboard za ovu igicu");
                        if (GameObject.Find("GooglePlay") != null)
                        {
                            GameObject.Find("GooglePlay").GetComponent<GPlaySkripta>().ShowLeaderBoard(KojaIgrica);
                        }
                        return;
                    }
                    if (RezIzSecond == "Restart")
                    {
                        Application.LoadLevel(Application.loadedLevel);
                        return;
                    }
                    if (RezIzSecond == "Quit")
                    {
                        kontrolaEkrana.izIgrica = true;
                        Application.LoadLevel(1);
                        return;
                    }
                }
            }
        }
    }

    private void AnimateButton(GameObject btn, int Onoff) {
    }

    /// <summary>
    /// Returns the name of the first transform hit within 30 units, or an empty string.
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
