/*
 * A single instance persists across scene loads and saves a screenshot into a Screen folder beside
 * the data path when S is released.
 */
using UnityEngine;
using System.IO;

public class ScreenShot : MonoBehaviour {

    public static ScreenShot scrsh;

    void Awake()
    {
        if (!scrsh)
        {
            DontDestroyOnLoad(this.gameObject);
            scrsh = this;
        }
        else if(scrsh!=this)
        {
            Destroy(this.gameObject);
        }

    }

	void Start () {
        if (!Directory.Exists(Application.dataPath + "/../Screen"))
            Directory.CreateDirectory(Application.dataPath + "/../Screen");
	}
	
    void Update()
    {

        if (Input.GetKeyUp(KeyCode.S))
        {
            // The last argument is the supersize factor, so the image is three times the screen
            // resolution.
            Application.CaptureScreenshot(Application.dataPath + "/../Screen/"+"Screen"+System.DateTime.Now.ToLongTimeString()+".png", 3);
            Debug.Log(Application.dataPath + "/../Screen/" + "Screen" + System.DateTime.Now.ToLongTimeString() + ".png");
        }
    }
}
