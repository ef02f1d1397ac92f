/*
 * On each particle hit, spawns splash at the other object's x, this object's y and z 0.6, with
 * this object's rotation.
 */
using UnityEngine;

public class proveraKolzije : MonoBehaviour {

	// Use this for initialization
	public GameObject splash;
	private Vector3 pozDole;
	void Start () {
	
	}
	void OnParticleCollision(GameObject other) {

		pozDole= new Vector3(other.transform.position.x,gameObject.transform.position.y,0.6f);

		Instantiate(splash,pozDole, gameObject.transform.rotation);		
	}	
}
