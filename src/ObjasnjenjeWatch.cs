/*
 * Steps through a tutorial, one step per mouse release: Sredina, then Desno, Levo and Tap, after
 * which it enables Kontrola, disables itself and stores tutWatch. When tutWatch already exists,
 * Start jumps straight to the Tap step. Start also sets global gravity to (0, -20, 0).
 */
using UnityEngine;

public class ObjasnjenjeWatch : MonoBehaviour {

    public GameObject Levo, Desno, Sredina, Kontrola,Tap;
    /// <summary>
    /// Tutorial step, 0..3; the tutorial finishes when step 3 gets a release.
    /// </summary>
    private int stanje;

    private string rez;

    public GameObject kontrola;

	// Use this for initialization
	void Start () {
        Physics.gravity = new Vector3(0, -20, 0);
        if (PlayerPrefs.HasKey("tutWatch")) {
            Sredina.SetActive(false);
            Tap.SetActive(true);
            stanje = 3;

        }
    }
		
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!Komunikacija.Chartboost)
            {
                // Escape pauses through the KontrolaWatchOut on kontrola.
                kontrola.GetComponent<KontrolaWatchOut>().palimPauzu();
            }
            else
            {
                GameObject.Find("Komunikacija").SendMessage("SkloniChartboost");
            }
        }

        if (Input.GetMouseButtonUp(0)) {
            rez = RaycastFunct(Input.mousePosition);
            if (stanje == 0) {
                Sredina.SetActive(false);
                Desno.SetActive(true);
                stanje++;
            }
            else if(stanje == 1) {
                Desno.SetActive(false);
                Levo.SetActive(true);
                stanje++;
            }
            else if (stanje == 2) {
                Levo.SetActive(false);
                Tap.SetActive(true);
                stanje++;
            }else if(rez == "PauzaDugme"){
                kontrola.GetComponent<KontrolaWatchOut>().PAUSE();
                stanje--;
            }
            else if (stanje == 3) {
                Debug.Log("****** GASIM TAP ********");
                Tap.SetActive(false);
                Kontrola.SetActive(true);
                gameObject.SetActive(false);
                // Only the key's presence is checked in Start; the stored value is never read.
                PlayerPrefs.SetString("tutWatch", "aa");
                stanje++;
            }
        }
	}

    private string RaycastFunct(Vector3 tach)
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(tach + new Vector3(0, 0, 4.71f));
        if (Physics.Raycast(ray, out hit, 30.0f))
        {
            return hit.transform.name;
        }
        return string.Empty;
    }
}
