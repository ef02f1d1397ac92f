using UnityEngine;

/// <summary>
/// The Jumping scene's figure: Mrtav holds whether it fell, Odpauziraj resumes from the pause menu.
/// </summary>
public class Pudla : MonoBehaviour {

	public static bool Mrtav;
	public GameObject PauzaMeni;

	public void Odpauziraj() {
		Time.timeScale = 1f;
		PauzaMeni.SetActive(false);
	}
}
