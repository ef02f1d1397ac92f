/*
 * When a collider whose name contains Veliki enters, shows Efekat, hides Sprajt, sends Poginuo,
 * requests an effect at this position, then deactivates itself.
 */
using UnityEngine;

public class TriggerMali : MonoBehaviour {

    public GameObject Efekat;
    public GameObject Sprajt;

    void OnTriggerEnter(Collider other)
    {
        if (other.name.Contains("Veliki"))
        {
            Efekat.SetActive(true);
            Sprajt.SetActive(false);
            GameObject.Find("Kontrola").SendMessage("Poginuo");
            GameObject.Find("PustiEfekat").SendMessage("PustiEff", this.transform.position);
            gameObject.SetActive(false);
        }
    }
}
