/*
 * On start, snaps the object's x to the assigned camera's right screen edge, keeping y and z.
 */
using UnityEngine;

public  class zalepiDesno : MonoBehaviour {
    
    public Camera GlavnaKameran;
	// Use this for initialization
	void Start () {
        transform.position = new Vector3(GlavnaKameran.ScreenToWorldPoint(new Vector3(Screen.width, 0)).x,
            transform.position.y, transform.position.z);
       
	}
	
}
