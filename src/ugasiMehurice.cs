/*
 * Destroys its game object vreme seconds after each enable.
 */
using UnityEngine;

public class ugasiMehurice : MonoBehaviour {

	public float vreme;

	void OnEnable(){
		Destroy (gameObject, vreme);
	}
}
