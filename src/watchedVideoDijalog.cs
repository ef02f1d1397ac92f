/*
 * A modal dialog with the same lifecycle as the video offer: enabling it freezes scaled time and
 * sets aktivnidodatniekrani, and disabling undoes both. Escape, OKDuggme and WatchVideoCloseDuggme
 * all close it, and the two buttons also play sound 0. Closing through SetActive(false) runs
 * OnDisable, which restores timescale 1.
 */
using UnityEngine;

public class WatchedVideoDijalog : MonoBehaviour {

	public static bool Rate = false;
	string rez;
	

    public Camera HUDCamera;
    public ZvuciSve pustiZvuk;
	// Use this for initialization
    void Start()
    {
        
	}
	

    void OnEnable()
    {
        KontrolaMacke.aktivnidodatniekrani = true;
        Time.timeScale = 0f;
    }

    void OnDisable()
    {
        Time.timeScale = 1f;
        KontrolaMacke.aktivnidodatniekrani = false;
    }
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            gameObject.SetActive(false);
        }

		if(Input.GetMouseButtonDown(0))
		{
			rez=RaycastFunct(Input.mousePosition);
		}
		else if(Input.GetMouseButtonUp(0) && rez !=string.Empty)
		{
			string rez1=RaycastFunct(Input.mousePosition);
			// A button acts only when the release hits the same object name as the press, so
			// sliding off cancels.
			if(rez== rez1)
			 {
                if (rez1 == "OKDuggme")
                {
                    pustiZvuk.PustiZvuk(0);
                    gameObject.SetActive(false);
                }
                else if (rez1 == "WatchVideoCloseDuggme")
                {
                    pustiZvuk.PustiZvuk(0);
                    gameObject.SetActive(false);
                }
			}
		}
	}
	
	void AnimateButton(GameObject btn,int Onoff)
	{
	
	}
	
	string RaycastFunct(Vector3 tach)
	{
		RaycastHit hit;
		Ray ray=HUDCamera.ScreenPointToRay(tach + Vector3.forward * 4.71f);

		
		if(Physics.Raycast(ray,out hit,30))
	  	 {
			return hit.transform.name;
		}
		return string.Empty;
	}
}
