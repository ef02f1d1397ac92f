/*
 * Picks a random food child 0–16 (1 becomes 2), stores it in static HranaTreca so slotHranaRandom1
 * can avoid a duplicate, then shows that child after 0.2 s.
 */
using System.Collections;
using UnityEngine;

public class slotHranaRandom2 : MonoBehaviour {

	public static int HranaTreca = 0;
	private int kojaHrana;

	void OnEnable(){

		for (int i = 0; i < transform.childCount; i++) {
			// Child 1 keeps its state; random picks never land on it.
			if (i != 1)
				transform.GetChild (i).gameObject.SetActive (false);
		}
		kojaHrana = UnityEngine.Random.Range (0, 17);

		if (kojaHrana == 1)
			kojaHrana = 2;

		HranaTreca = kojaHrana;

		StartCoroutine ("UpaliHranu");
	}
		

	IEnumerator UpaliHranu(){

		yield return new WaitForSeconds (0.2f);

		Transform dete = transform.GetChild(kojaHrana);
		dete.localPosition = new Vector3 (0f, 0.489f, -0.5f);
		dete.gameObject.SetActive (true);
	}
	void OnDisable(){

		gameObject.GetComponent<kuhinjaHrana>().enabled = false;
	}
}
