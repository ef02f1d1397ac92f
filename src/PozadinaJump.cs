using UnityEngine;

/// <summary>
/// Holds the Jumping scene's background parts; a part that left the view below is moved above the
/// highest one.
/// </summary>
public class PozadinaJump : MonoBehaviour {

	public float VisinaDela = 10f;

	void IdiGore() {
		Transform najnizi = transform.GetChild(0);
		Transform najvisi = transform.GetChild(0);
		for (int i = 1; i < transform.childCount; i++) {
			if (transform.GetChild(i).position.y < najnizi.position.y) najnizi = transform.GetChild(i);
			if (transform.GetChild(i).position.y > najvisi.position.y) najvisi = transform.GetChild(i);
		}
		najnizi.position = new Vector3(najnizi.position.x, najvisi.position.y + VisinaDela, najnizi.position.z);
	}
}
