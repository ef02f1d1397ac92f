/*
 * When this piece leaves the view below the main camera, it asks its parent to run IdiGore.
 */
using UnityEngine;

public class PozadinskiDelovi : MonoBehaviour {

    void OnBecameInvisible() {

        Debug.Log("nestao");
        if (transform.position.y < Camera.main.transform.position.y)
        {
            transform.parent.SendMessage("IdiGore");
            
        }
    }
}
