/*
 * Runs a pause menu in which Escape or a Resume click hands control back to the object kobeGlavni,
 * while Restart and Quit reset Pudla.Mrtav and load a scene. A click counts only when press and
 * release raycast to objects with the same name.
 */
using UnityEngine;
using System.Collections;
public class PauzaJump : MonoBehaviour {
	string rez = string.Empty;
	public GameObject HUD;
	bool poceoUcitavanje; 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp (KeyCode.Escape)) { 
			Time.timeScale = 1f;
			HUD.SetActive(true);
			gameObject.SetActive(false);
			GameObject.Find("kobeGlavni").SendMessage("Odpauziraj");
		}
		// The name hit on press is kept in rez for comparison on release, so dragging off a button
		// cancels it.
		if (Input.GetMouseButtonDown(0)) {  
			rez = RaycastFunct(Input.mousePosition);
			if(rez != string.Empty){ 
				AnimateButton(GameObject.Find(rez),1);
			}
		}else if (Input.GetMouseButtonUp(0)){
			if(rez != string.Empty){
				AnimateButton(GameObject.Find(rez),2);
				string releaseRez = RaycastFunct(Input.mousePosition);
				if(rez == releaseRez){
					if(releaseRez == "Restart"){
						// Time.timeScale is global and survives scene loads, so it is reset before
						// leaving.
						Time.timeScale = 1f;
						StartCoroutine("UcitajPrvi");
					}else if(releaseRez == "Quit"){
						kontrolaEkrana.izIgrica = true;
						Time.timeScale = 1f;
						StartCoroutine("UcitajDrugi");
					}else if(releaseRez == "Resume"){
						HUD.SetActive(true);
						GameObject.Find("kobeGlavni").SendMessage("Odpauziraj");
					}
				}
			}
		}
	}
	IEnumerator UcitajPrvi ()
	{
		poceoUcitavanje = true;
		yield return null;
		Pudla.Mrtav=false;
		Application.LoadLevel (Application.loadedLevel);
	}
	IEnumerator UcitajDrugi ()
	{
		poceoUcitavanje = true;
		yield return null;
		Pudla.Mrtav=false;
		Application.LoadLevel (1);
	}
	void AnimateButton(GameObject btn, int Onoff){
	}

	private string RaycastFunct(Vector3 tach){
		RaycastHit hit;
		// Returns the name of the first collider within 30 units along the camera ray, or an empty
		// string when nothing is hit.
		Ray ray = Camera.main.ScreenPointToRay(tach+Vector3.forward*4.71f);
		if (Physics.Raycast(ray, out hit,30)) {
			return hit.transform.name;
		}
		return string.Empty;
	}
}
