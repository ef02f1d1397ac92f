/*
 * Runs the credits screen and holds KontrolaMacke.aktivnidodatniekrani true while enabled. Escape,
 * or a completed click on CreditsDuugmmeClose, asks KontrolaEkrana to show screen 7. Any press
 * that hits something plays sound 0 through ZvuciSve. Raycasts go through HudCamera with a range
 * of 30 units.
 */
using UnityEngine;

public class creditsEkran : MonoBehaviour {

    public Camera HudCamera;
    string rez=string.Empty;

    void OnEnable()
    {
        KontrolaMacke.aktivnidodatniekrani = true;
    }

    void OnDisable()
    {
        KontrolaMacke.aktivnidodatniekrani = false;
    }
	void Update () {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 7);
        }
		if(Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct(Input.mousePosition);
			if(rez !=string.Empty)
			{
                GameObject.Find("ZvuciSve").SendMessage("PustiZvuk", 0);
			}
		}
		else if(Input.GetMouseButtonUp(0) && rez !=string.Empty)
		{
			string rez1=RaycastFunct(Input.mousePosition);
            
			// A click counts only if press and release hit the same name, so sliding off before
			// release cancels it.
			if(rez== rez1)
			{
			    if(rez1 =="CreditsDuugmmeClose")
			   {
                    GameObject.Find("KontrolaEkrana").SendMessage("UpaliEkran", 7);
			   }
			}
		}
	}
	
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray=HudCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);

		if(Physics.Raycast(ray,out hit,30))
	  	 {
			return hit.transform.name;
		}
		return string.Empty;
	}
}
