/*
 * Deactivates its own game object vreme seconds after each enable, via a coroutine.
 */
using System.Collections;
using UnityEngine;

public class UgasiPoklone : MonoBehaviour {

	public float vreme;

	void OnEnable(){
		StartCoroutine ("Ugasi");
	}
	IEnumerator Ugasi(){
		yield return new WaitForSeconds (vreme);
		gameObject.SetActive (false);
	}
}
