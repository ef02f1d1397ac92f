/*
 * Handles the share and contact screen. Each matching tap plays sound 0 and sends one message to
 * the Komunikacija object: FaceLike, FollowUS, Share, MailUS or RateUS. The close button and
 * Escape return to screen 1 through KontrolaEkrana. While enabled, it holds
 * KontrolaMacke.aktivnidodatniekrani true.
 */
using UnityEngine;

public class shareContacrtEkran : MonoBehaviour {

    string rez = string.Empty;

    public ZvuciSve ctrlZvuka;
    public Camera HudCamera;

    void OnEnable()
    {
        KontrolaMacke.aktivnidodatniekrani = true;
    }

    void OnDisable()
    {
        KontrolaMacke.aktivnidodatniekrani = false;
    }
	
	// Update is called once per frame
	void Update () 
    {

        // Escape returns without the click sound that the close button plays.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 1);
        }
        

        if (Input.GetMouseButtonDown(0))
        {

            // Remembers the object under the press; the release must hit the same name for any
            // button to fire.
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

                // Moving off the button before release, or releasing over nothing, does nothing.
                if (rez == rez2)
                {
                    if (rez2 == "ContactDuugmmeClose")
                    {
                        ctrlZvuka.PustiZvuk(0);
                        GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 1);
                    }
                    else if (rez2 == "1FaceLike")
                    {
                        ctrlZvuka.PustiZvuk(0);
                        // GameObject.Find only returns active objects, so Komunikacija must be
                        // active at the moment of the tap.
                        GameObject.Find("Komunikacija").SendMessage("FaceLike");
                    }
                    else if (rez2 == "2FollowUs")
                    {
                        ctrlZvuka.PustiZvuk(0);
                        GameObject.Find("Komunikacija").SendMessage("FollowUS");
                    }
                    else if (rez2 == "3Share")
                    {
                        ctrlZvuka.PustiZvuk(0);
                        GameObject.Find("Komunikacija").SendMessage("Share");
                       
                    }
                    else if (rez2 == "4MailUS")
                    {
                        ctrlZvuka.PustiZvuk(0);
                        GameObject.Find("Komunikacija").SendMessage("MailUS");

                    }
                    else if (rez2 == "5RateUS")
                    {
                        ctrlZvuka.PustiZvuk(0);
                        GameObject.Find("Komunikacija").SendMessage("RateUS");

                    }
                    
                }
            }

        }
	}

    string RaycastFunct(Vector3 tach)
    {

        // Shifts the z of the screen point by 4.71 before the ray is built from HudCamera.
        Vector3 touchCoordinates = tach + Vector3.forward * 4.71f;

        Ray ray = HudCamera.ScreenPointToRay(touchCoordinates);



        RaycastHit infoOriginal;

        // Returns the name of the first collider within 30 units, or string.Empty on a miss, which
        // the press check treats as no button.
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
