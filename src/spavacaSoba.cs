using UnityEngine;

/// <summary>
/// The bedroom shows the stored potion count, when it opens and after a potion is drunk.
/// </summary>
public class spavacaSoba : MonoBehaviour {

	public TextMesh BrojPotiona;

	void OnEnable() {
		PodesiBrojPotiona();
	}

	public void PodesiBrojPotiona() {
		BrojPotiona.text = PlayerPrefs.GetInt("kolicinaPotoins").ToString();
	}
}
