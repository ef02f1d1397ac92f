using UnityEngine;


/// <summary>
/// Confirmation screen. Its only action is showing the loader and loading the main scene when OK is tapped.
/// </summary>
public class mikrofonEkran : MonoBehaviour {

    string rez = string.Empty;

    public AudioSource dugme;
    public GameObject loader;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Unlike the other screens, this one raycasts from Camera.main, so the OK button must be
        // visible to the main camera.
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

                if (rez == rez2)
                {
                    // The loader appears only when press and release both land on "OKDugme".
                    if (rez2 == "OKDugme")
                    {
                        Debug.Log("kliknuo ok");
                        loader.SetActive(true);
                        GameObject.Find("Komunikacija").SendMessage("UcitajScenu");
                    }
                }
            }
          
        }
	}

    string RaycastFunct(Vector3 tach)
    {

        Vector3 touchCoordinates = tach + Vector3.forward * 4.71f;

        Ray ray = Camera.main.ScreenPointToRay(touchCoordinates);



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
