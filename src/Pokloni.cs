/*
 * Shows one random child and hides the rest on start and on every enable.
 */
using UnityEngine;

public class Pokloni : MonoBehaviour {


	// Use this for initialization
	void Start () {
        UkljuciDete();        
	}
    void OnEnable()
    {
        UkljuciDete();
    }
    void UkljuciDete()
    {

        // The int Random.Range excludes its maximum, so rez always indexes an existing child.
        int rez = Random.Range(0, transform.childCount);
        for (int i = 0; i < transform.childCount; i++)
        {

            if (i == rez)
            {
                transform.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }

        }
    }
}
