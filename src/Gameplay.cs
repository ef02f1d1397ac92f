/*
 * Handles input for a menu screen. Releasing Escape sets kontrolaEkrana.izIgrica and loads scene
 * index 1. A left click counts only when the raycasts at press and at release hit objects with the
 * same name. A click on "Stats" or "Themes" then asks the GLAVNI object to show screen 0 or 2
 * through UkljuciEkran.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour {
    private string rez;

	public GameObject Manager;
	void Start () {
		Manager.SetActive(true);
	}
	
	void Update () {
		        if (Input.GetKeyUp(KeyCode.Escape)) {
            kontrolaEkrana.izIgrica = true;
            Application.LoadLevel(1);
        }

        if (Input.GetMouseButtonDown(0))
        {
            rez = RaycastFunct(Input.mousePosition);
        }
        if (Input.GetMouseButtonUp(0))
        {
            if (rez != string.Empty)
            {
                string rez2 = RaycastFunct(Input.mousePosition);
                if (rez == rez2)
                {

                    if (rez2 == "Stats")
                    {
                        GameObject.Find("GLAVNI").SendMessage("UkljuciEkran", "0");
                    }
                    if (rez2 == "Themes")
                    {
                        GameObject.Find("GLAVNI").SendMessage("UkljuciEkran", "2");
                    }


                }
            }
        }
	}

    string RaycastFunct(Vector3 tach)
    {
        RaycastHit rch;
        Ray ray = Camera.main.ScreenPointToRay(tach + Vector3.forward * 4.71f);
        // Only hits within 30 units count; a miss returns string.Empty, and an empty press result
        // makes the release step ignore the click.
        if (Physics.Raycast(ray, out rch, 30))
        {
            

            return rch.transform.name;
        }

        return string.Empty;

    }
}
