/*
 * In Awake, snaps the object's x to GlavnaKamera's left screen edge, keeping y and z.
 */
using UnityEngine;

public class zalepiLevo : MonoBehaviour {
    public Camera GlavnaKamera;
    



	// Use this for initialization
	void  Awake(){
        transform.position = new Vector3(GlavnaKamera.ScreenToWorldPoint(new Vector3(0, 0)).x,
        transform.position.y, transform.position.z);

	}
	
}
