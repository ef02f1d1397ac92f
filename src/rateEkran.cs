/*
 * First rating prompt. Enabling it writes the upaliorejt key to PlayerPrefs and holds
 * KontrolaMacke.aktivnidodatniekrani true. Sad and Normal hide it and send Reklame with "obicne"
 * to Komunikacija. Happy opens EkranRate2 instead. Escape asks KontrolaEkrana for screen 5.
 */
using UnityEngine;

public class rateEkran : MonoBehaviour
{
    string rez = string.Empty;
    public ZvuciSve pustiZvuk;
    public GameObject EkranRate2;
    public Camera HUDCamera;
    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        // Written on every enable; the stored value is not read in this class.
        PlayerPrefs.SetString("upaliorejt", "sads");
        KontrolaMacke.aktivnidodatniekrani = true;
    }

    void OnDisable()
    {
        KontrolaMacke.aktivnidodatniekrani = false;
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyUp(KeyCode.Escape))
        {
           // Escape leaves through KontrolaEkrana and sends no Reklame message, unlike the Sad and
           // Normal buttons.
           GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 5);
        }

        if (Input.GetMouseButtonDown(0))
        {

            rez = RaycastFunct(Input.mousePosition);

            if (rez != string.Empty)
            {
                AnimateButton(GameObject.Find(rez), 1);
            }

        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (rez != string.Empty)
            {
                // AnimateButton gets 1 on press and 2 on release, and both calls look up the
                // object by the name from the press.
                AnimateButton(GameObject.Find(rez), 2);
                string rez2 = RaycastFunct(Input.mousePosition);
               
                // Releasing over another object, or over nothing, cancels the tap.
                if (rez == rez2)
                {

                    if (rez2 == "Sad")
                    {
                        pustiZvuk.PustiZvuk(0);
                        gameObject.SetActive(false);
                        if (GameObject.Find("Komunikacija") != null)
                        {
                            GameObject.Find("Komunikacija").SendMessage("Reklame", "obicne");
                        }
                    }
                    else if (rez2 == "Normal")
                    {
                        pustiZvuk.PustiZvuk(0);
                        gameObject.SetActive(false);
                        if (GameObject.Find("Komunikacija") != null)
                        {
                            GameObject.Find("Komunikacija").SendMessage("Reklame", "obicne");
                        }
                    }
                    else if (rez2 == "Happy")
                    {
                        pustiZvuk.PustiZvuk(0);
                        // Happy skips the Reklame message and shows EkranRate2 before this screen
                        // is hidden.
                        EkranRate2.SetActive(true);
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
