/*
 * While enabled, hides both light objects, remembering which one was active, and disables itself
 * after two seconds; on disable it reactivates the remembered one.
 */
using System.Collections;
using UnityEngine;

public class ugasiOblakGladnaMacka : MonoBehaviour {

	public GameObject upaliSvetlo;
	public GameObject ugasiSvetlo;
	private bool aktivan1;
	private bool aktivan2;

	void OnEnable(){

		// ugasiSvetlo is checked first, so if both were active only it is restored.
		if (ugasiSvetlo.activeInHierarchy)
			aktivan1 = true;
		else if (upaliSvetlo.activeInHierarchy)
			aktivan2 = true;
		else {
			aktivan1 = false;
			aktivan2 = false;
		}

		upaliSvetlo.SetActive (false);
		ugasiSvetlo.SetActive (false);

		StartCoroutine ("UgasiOblak");
	}
	void OnDisable(){

		if (aktivan1 == true) {
			aktivan1 = false;
			ugasiSvetlo.SetActive (true);
		} else if (aktivan2 == true) {
			aktivan2 = false;
			upaliSvetlo.SetActive (true);
		}
	}
	IEnumerator UgasiOblak(){
		yield return new WaitForSeconds(2);
		gameObject.SetActive (false);
	}
}
