using UnityEngine;

public class proveraKolizijePena : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// The object is removed on its first particle hit.
	/// </summary>
	void OnParticleCollision(GameObject other) {
        Destroy(gameObject);
    }	
}
