/*
 * Any trigger entry, by any collider, sends KrajJedne to the object named Kontrola.
 */
using UnityEngine;

public class SkriptaOpet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        GameObject.Find("Kontrola").SendMessage("KrajJedne");
    }

}
