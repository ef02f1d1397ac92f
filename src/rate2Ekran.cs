/*
 * Second rating prompt. Yes sets the static Rate flag, sends RateLink to Komunikacija and hides
 * the screen. No hides the screen and sends Reklame with "obicne". Escape only hides it. While
 * enabled, it holds KontrolaMacke.aktivnidodatniekrani true.
 */
using UnityEngine;

public class rate2Ekran : MonoBehaviour {

   string rez;
   /// <summary>
   /// Set only by the Yes button; because it is static, it keeps its value after this screen is
   /// hidden.
   /// </summary>
   public static bool Rate = false;
   public Camera HUDCamera;

   public ZvuciSve pustiZvuk;

	// Use this for initialization
	void Start () {
	
	}

    void OnEnable()
    {
        KontrolaMacke.aktivnidodatniekrani = true;
    }

    void OnDisable()
    {
        KontrolaMacke.aktivnidodatniekrani = false;
    }
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            gameObject.SetActive(false);
        }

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
                    if (rez2 == "No")
                    {
                        pustiZvuk.PustiZvuk(0);
                        // The rest of this Update still runs after SetActive(false), so the
                        // Reklame message below is still sent.
                        gameObject.SetActive(false);
                        if (GameObject.Find("Komunikacija") != null)
                        {
                            GameObject.Find("Komunikacija").SendMessage("Reklame", "obicne");
                        }
                            
                    }
                    else if (rez2 == "Yes")
                    {
                        pustiZvuk.PustiZvuk(0);
                        // Rate is set before RateLink is sent, so a handler reading it during that
                        // synchronous call sees true.
                        Rate = true;
                        if (GameObject.Find("Komunikacija") != null)
                            GameObject.Find("Komunikacija").SendMessage("RateLink");
                        gameObject.SetActive(false);
                    }
                }
            }

        }
	}

    private void AnimateButton(GameObject btn, int Onoff)
    {
       

    }

    string RaycastFunct(Vector3 tach)
    {

        // Shifts the z of the screen point by 4.71 and casts from HUDCamera; a hit within 30 units
        // returns the object name, and a miss returns string.Empty.
        Vector3 touchCoordinates = tach + Vector3.forward * 4.71f;

        Ray ray = HUDCamera.ScreenPointToRay(touchCoordinates);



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
