/*
 * Holds an array of slot objects and logs each argument passed to KojiTanjir.
 */
using UnityEngine;

public class slotoviHrana : MonoBehaviour {

	public GameObject[] slotovi;

	void Start () {
	
	}
	public void KojiTanjir(string arg){
		Debug.Log("Koji tanjir je pojeden "+arg);
	}
}
