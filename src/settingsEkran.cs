using UnityEngine;

public class settingsEkran : MonoBehaviour {

    public GameObject SignInDugme;
    public GameObject SignOutDugme;

	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// Raises the settings flag only while this screen is active, and shows the sign in or sign
    /// out button for the current Play Games state.
    /// </summary>
    void OnEnable()
    {
        KontrolaMacke.AktivanSettingsEkran = true;
        ProveriGoogle();
    }

    void OnDisable()
    {
        KontrolaMacke.AktivanSettingsEkran = false;
    }

    /// <summary>
    /// Asks the GooglePlay object, if present, to check the sign-in state.
    /// </summary>
    void ProveriGoogle()
    {
        if (GameObject.Find("GooglePlay") != null)
            GameObject.Find("GooglePlay").SendMessage("ProveriSignIn");
    }

    /// <summary>
    /// Only the exact string "logovan" shows Sign Out. Any other value shows Sign In.
    /// </summary>
    public void ProverioGoogle(string pom)
    {
        if (pom == "logovan")
        {
            SignInDugme.SetActive(false);
            SignOutDugme.SetActive(true);
        }
        else
        {
            SignInDugme.SetActive(true);
            SignOutDugme.SetActive(false);
        }
    }
}
