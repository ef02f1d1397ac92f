using UnityEngine;

public class sobaZaIgru : MonoBehaviour {

	public GameObject KovcegDuggme;

	/// <summary>
	/// After the in-app purchase the chest (potions for a video) is no longer offered.
	/// </summary>
	public void UgasiKovceg() {
		KovcegDuggme.SetActive(false);
	}
}
