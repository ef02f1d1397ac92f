/*
 * Handles input on the how-to-play screen. Escape or the close button asks the KontrolaEkrana
 * object for screen 1. The play-games and piano buttons hand off to another screen only when
 * KontrolaMacke.DaliHoceDaSeIgra is set and KontrolaMacke.DaliSpava is not. While enabled, it
 * holds KontrolaMacke.aktivnidodatniekrani true. A button fires only when the press and the
 * release raycast to the same object name.
 */
using UnityEngine;

public class howtoplayEkran : MonoBehaviour
{
    /// <summary>
    /// Name of the object hit when the button went down; if it is empty, the press hit nothing and
    /// the release is ignored.
    /// </summary>
    private string rez = string.Empty;
    public Camera HudCamera;
    void OnEnable()
    {
        KontrolaMacke.aktivnidodatniekrani = true;
    }

    void OnDisable()
    {
        KontrolaMacke.aktivnidodatniekrani = false;
    }

	void Update ()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
           GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 1);
        }

        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);

            if (rez != string.Empty)
            {
                // On press, AnimateButton plays ZvuciSve sound 0 for the button names this screen
                // acts on.
                AnimateButton(GameObject.Find(rez), 1);
            }
        }
        else if(Input.GetMouseButtonUp(0))
        {
            if(rez != string.Empty)
            {
                string rez2 = RaycastFunct(Input.mousePosition);
                // Releasing over a different object, or over nothing, cancels the tap.
                if (rez == rez2)
                {
                    if (rez2 == "HowToPlayDuugmmeClose")
                    {
                        GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 1);
                    }
                    else if (rez2 == "CetrvtiDeoPlayGames")
                    {
                        if (KontrolaMacke.DaliHoceDaSeIgra && !KontrolaMacke.DaliSpava)
                        {
                            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 4);
                        }
                    }
                    else if (rez2 == "PetiDeoPlayGames")
                    {
                        if (KontrolaMacke.DaliHoceDaSeIgra && !KontrolaMacke.DaliSpava)
                        {
                            // The screen hides itself before messaging Glavni; the rest of this
                            // Update still runs after SetActive(false), so the message is still
                            // sent.
                            gameObject.SetActive(false);
                            GameObject.Find("Glavni").SendMessage("UpaliCarolsizHowToPlay");
                        }
                    }
                    else if (rez2 == "PlayPiano")
                    {
                        if (KontrolaMacke.DaliHoceDaSeIgra && !KontrolaMacke.DaliSpava)
                        {
                            gameObject.SetActive(false);
                            GameObject.Find("Glavni").SendMessage("UpaliPianoizHowToPlay");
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
            // The checks use Contains, so "HowToPlayDuugmmeClose" matches through "Duugmme".
            if (btn.name.Contains("Duugmme") || btn.name.Contains("CetrvtiDeoPlayGames") ||
                btn.name.Contains("PetiDeoPlayGames") || btn.name.Contains("PlayPiano"))
            {
                GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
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
        
        // Shifts the z of the screen point by 4.71 before the ray is built from HudCamera.
        Vector3 touchCoordinates = tach + Vector3.forward * 4.71f;

        Ray ray = HudCamera.ScreenPointToRay(touchCoordinates);



        RaycastHit infoOriginal;

        // Only colliders within 30 units count; the hit object's name is returned, and callers
        // compare taps by name.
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
