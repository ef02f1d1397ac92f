/*
 * Controls the pause screen. Escape or Resume sets timeScale back to 1, re-enables HUD and hides
 * this object. Restart reloads the current scene, and Quit loads scene 1. A button acts only when
 * the release raycast hits the same object it was pressed on.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour {

    private string rez = string.Empty;
    public GameObject HUD;
    public bool JesteGravitu;

    /// <summary>
    /// When true, Quit shows Crno before loading scene 1.
    /// </summary>
    public bool landscape;
    public GameObject Crno;

	// Use this for initialization
	void Start () {
	
	}

    // Update is called once per frame
    void Update() {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // With Komunikacija.Chartboost set, Escape only sends SkloniChartboost and the game
            // stays paused.
            if (!Komunikacija.Chartboost)
            {
                Time.timeScale = 1;
                HUD.SetActive(true);
                gameObject.SetActive(false);
            }
            else
            {
                GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
            }
        }

        if (Input.GetMouseButtonDown(0)) {
            rez = RaycastFunct(Input.mousePosition);
            if (rez != string.Empty) {
                AnimateButton(GameObject.Find(rez), 1);
            }
        }
        else if (Input.GetMouseButtonUp(0)) {
            if (rez != string.Empty) {
                AnimateButton(GameObject.Find(rez), 2);
                string RezIzSecond = RaycastFunct(Input.mousePosition);
                if (rez == RezIzSecond) {
                    if (RezIzSecond == "Restart") {
                        // timeScale is global and survives scene loads, so without this reset the
                        // reloaded scene would start frozen.
                        Time.timeScale = 1;
                        Application.LoadLevel(Application.loadedLevel);
                        return;
                    }
                    if (RezIzSecond == "Quit") {
                        kontrolaEkrana.izIgrica = true;
                        if (landscape)
                        {
                            Crno.SetActive(true);
                        }
                       
                        Time.timeScale = 1;
                        kontrolaEkrana.izIgrica = true;
                        Application.LoadLevel(1);
                        return;
                    }
                    if(RezIzSecond == "Resume"){
                        Time.timeScale = 1;
                        HUD.SetActive(true);
                        // Hiding this object also stops its Update until it is activated again.
                        gameObject.SetActive(false);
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
