/*
 * Recolors every renderer on objects tagged prepreka, gore, dole or ostaleprepreke while the
 * camera script's static flag is set, lerping between the boja entries picked by that script's
 * indices. Its own t runs for one second, then clears the shared flag, ending the obstacle fade.
 */
using UnityEngine;

public class menjanjePozadinePrepreka : MonoBehaviour {

	public Color[] boja;
	private float t = 0.0f;
	private int brojac;
	private int brojac1 = 1;
	private float duration = 1.0f;

	private GameObject[] SvePreprekeLevoDesno;
	private GameObject[] SvePreprekeGore;
	private GameObject[] SvePreprekeDole;
	private GameObject[] SvePreprekeOstale;

	/// <summary>
	/// Tagged objects are gathered once at start, so obstacles that appear later are not recolored.
	/// </summary>
	void Start(){
		SvePreprekeLevoDesno = GameObject.FindGameObjectsWithTag ("prepreka");
		SvePreprekeGore = GameObject.FindGameObjectsWithTag ("gore");
		SvePreprekeDole = GameObject.FindGameObjectsWithTag ("dole");
		SvePreprekeOstale = GameObject.FindGameObjectsWithTag ("ostaleprepreke");
	}
	void Update(){

		if (menjanjePozadineKamere.menjanjebojePrepreka == true) {

			for (int i = 0; i < SvePreprekeLevoDesno.Length; i++) {
				// This component's own boja array is indexed with the camera script's counters, so
				// it must also hold at least 25 colors.
				SvePreprekeLevoDesno [i].gameObject.GetComponent<Renderer> ().material.color = Color.Lerp (boja [menjanjePozadineKamere.brojac], boja [menjanjePozadineKamere.brojac1], t);
			}
			for (int i = 0; i < SvePreprekeGore.Length; i++) {
				SvePreprekeGore [i].gameObject.GetComponent<Renderer> ().material.color = Color.Lerp (boja [menjanjePozadineKamere.brojac], boja [menjanjePozadineKamere.brojac1], t);
			}
			for (int i = 0; i < SvePreprekeDole.Length; i++) {
				SvePreprekeDole [i].gameObject.GetComponent<Renderer> ().material.color = Color.Lerp (boja [menjanjePozadineKamere.brojac], boja [menjanjePozadineKamere.brojac1], t);
			}
			for (int i = 0; i < SvePreprekeOstale.Length; i++) {
				SvePreprekeOstale [i].gameObject.GetComponent<Renderer> ().material.color = Color.Lerp (boja [menjanjePozadineKamere.brojac], boja [menjanjePozadineKamere.brojac1], t);
			}

			// If the flag is raised again mid-fade, t carries on rather than restarting from zero.
			if (t < 1) {
				t += Time.deltaTime / duration;
			} else {
				menjanjePozadineKamere.menjanjebojePrepreka = false;
				t = 0;
			}
		}
	}
}
