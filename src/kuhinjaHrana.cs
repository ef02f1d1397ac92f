/*
 * On enable, reveals one random child after a one-second delay, plays a sound and shows the
 * effect, then disables this component.
 */
using UnityEngine;
using System.Collections;

public class kuhinjaHrana : MonoBehaviour {

	int kojaHrana;
	public GameObject efekat;

	void OnEnable () {
		// The integer range excludes 17, so the index is 0 to 16, and 1 is turned into 2.
		kojaHrana = Random.Range (0, 17);
		if (kojaHrana == 1)
		{
			kojaHrana = 2;
		}
		StartCoroutine ("UpaliHranu");
	}

	IEnumerator UpaliHranu () {
		yield return new WaitForSeconds (1.0f);
		Transform dete = transform.GetChild (kojaHrana);
		dete.localPosition = new Vector3(0, 0.489f, -0.5f);
		GameObject.Find ("ZvuciSve").SendMessage("PustiZvuk",1);
		efekat.SetActive (true);
		dete.gameObject.SetActive (true);

		this.gameObject.GetComponent<kuhinjaHrana> ().enabled = false;

	}
}
