using System.Collections;
using UnityEngine;

public class slotHranaRandom1 : MonoBehaviour {

	public static int HranaDruga = 0;
	private int kojaHrana;

	/// <summary>
	/// Hides every child but index 1; index 1 is never chosen as food.
	/// </summary>
	void OnEnable(){

		for (int i = 0; i < transform.childCount; i++) {
			if (i != 1)
				transform.GetChild (i).gameObject.SetActive (false);
		}
		// Range upper bound is exclusive, so 0 to 16, with 1 mapped to 2.
		kojaHrana = UnityEngine.Random.Range (0, 17);

		if (kojaHrana == 1)
			kojaHrana = 2;
		
		HranaDruga = kojaHrana;
		StartCoroutine ("UpaliHranu");
	}
		

	IEnumerator UpaliHranu(){

		// The wait lets slotHranaRandom2 pick HranaTreca before the comparison.
		yield return new WaitForSeconds (0.1f);

		if (HranaDruga == slotHranaRandom2.HranaTreca) {
			// Bumps to a neighbouring item so both slots differ; past the last item (16) it wraps
			// to 0.
			kojaHrana = HranaDruga + 1;
			if (kojaHrana == 1)
				kojaHrana = 2;
			else if (kojaHrana == 17)
				kojaHrana = 0;
			// The first slot compares against HranaDruga, so it follows the bumped food.
			HranaDruga = kojaHrana;
			Debug.Log (" ^^^^^^^ ISTE SU DRUGA I TRECA I NOVA JE ^^^^^^^ " + kojaHrana);

		}
		yield return new WaitForSeconds (0.1f);

		Transform dete = transform.GetChild(kojaHrana);
		dete.localPosition = new Vector3 (0f, 0.489f, -0.5f);
		dete.gameObject.SetActive (true);
	}
	void OnDisable(){

		gameObject.GetComponent<kuhinjaHrana>().enabled = false;
	}
}
