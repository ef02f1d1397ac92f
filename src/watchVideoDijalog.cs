/*
 * A modal dialog offering a video. Enabling it freezes scaled time with Time.timeScale = 0 and
 * sets KontrolaMacke.aktivnidodatniekrani; disabling restores a scale of 1 and clears the flag.
 * Escape closes it. WatchDuggme plays sound 0, sends PustiVideoReklame to Komunikacija when that
 * object exists, and closes the dialog. WatchVideoCloseDuggme plays sound 0 and closes.
 */
using UnityEngine;

public class WatchVideoDijalog : MonoBehaviour {
	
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
        // Update and its raycasts keep running at timescale 0, so the dialog stays clickable while
        // the game is frozen.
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
			// Overwritten on every press, including misses, so a release after a missed press does
			// nothing.
			rez=RaycastFunct(Input.mousePosition);
		}
		else if(Input.GetMouseButtonUp(0) && rez !=string.Empty)
		{
			string rez1=RaycastFunct(Input.mousePosition);
			// A button acts only when press and release both hit the same object name.
			if(rez== rez1)
			 {
                if (rez1 == "WatchDuggme")
                {
                    pustiZvuk.PustiZvuk(0);
                    if (GameObject.Find("Komunikacija") != null)
                    {
                        GameObject.Find("Komunikacija").SendMessage("PustiVideoReklame");
                    }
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
