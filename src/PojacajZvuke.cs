/*
 * Declares a component whose Start method has an empty body.
 */
using UnityEngine;

public class PojacajZvuke : MonoBehaviour {

	void Start () {
        
	}
}
