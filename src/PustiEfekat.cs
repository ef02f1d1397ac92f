/*
 * Moves the first child to poz and activates it there.
 */
using UnityEngine;

public class PustiEfekat : MonoBehaviour {

    public void PustiEff(Vector3 poz)
    {
        transform.GetChild(0).position = poz;
        transform.GetChild(0).gameObject.SetActive(true);
    }
}
