/*
 * Holds KontrolaMacke.MuzickaSoba true exactly while this component is enabled.
 */
using UnityEngine;

public class musicEkran : MonoBehaviour {

    void OnEnable()
    {
        KontrolaMacke.MuzickaSoba = true;
    }

    void OnDisable()
    {
        KontrolaMacke.MuzickaSoba = false;
    }
}
