/*
 * Fades the camera background over one second between two boja entries per PromeniBojuPozadine
 * call; its static indices and flag let menjanjePozadinePrepreka fade obstacles alongside.
 */
using UnityEngine;

public class menjanjePozadineKamere : MonoBehaviour {

	public Color[] boja;
	public Camera kamera;
	private float t = 0.0f;
	public bool promeniBoju;
	public static bool menjanjebojePrepreka;
	private float duration = 1.0f;
	public static int brojac = 0;
	public static int brojac1 = 1;

	void OnEnable(){

		brojac = 0;
		brojac1 = 1;
	}

	void Update(){

		if (promeniBoju == true) {
			kamera.backgroundColor = Color.Lerp(boja[brojac],boja[brojac1],t);

			if (t < 1) {
				t += Time.deltaTime / duration;
			} else {
				promeniBoju = false;
				t = 0;
			}
		}
	}
	public void PromeniBojuPozadine(int poruka){

		promeniBoju = true;
		menjanjebojePrepreka = true;

		brojac ++;
		brojac1 ++;

		// brojac cycles 0–23 and brojac1 1–24, staying one ahead, so boja needs 25 colors.
		if (brojac == 24)
			brojac = 0;
		if (brojac1 == 25)
			brojac1 = 1;
	}
}
