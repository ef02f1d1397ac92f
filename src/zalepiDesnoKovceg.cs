/*
 * On start, sets x to the world x of the screen's right edge seen through Kamera; y and z stay.
 */
using UnityEngine;

public class zalepiDesnoKovceg : MonoBehaviour {

    public Camera Kamera;
	// Use this for initialization
	void Start () {

        float KraScene = Kamera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x;
        transform.position = new Vector3(KraScene, transform.position.y, transform.position.z);

	}
	
}
