/*
 * While KontrolaMacke.PodigoHranu is false, moves this object left by 0.004 units per frame toward
 * x = -1000. Once x drops below -1, it jumps 6.85 units right and resets and re-enables its first
 * child.
 */
using UnityEngine;

public class SlotScript : MonoBehaviour {
	private Vector3 Dest;
	void Start () {
        Dest = new Vector3(-1000.0f, 0.0f, 0.0f);

    }
	
	void Update () {
        if (!KontrolaMacke.PodigoHranu)
        {
            transform.position = Vector3.MoveTowards(transform.position, Dest, 0.004f);
            if (transform.position.x < -1)
            {
                transform.Translate(6.85f, 0.0f, 0.0f);
                Transform child = transform.GetChild(0);
                child.localPosition = new Vector3(0.0f, 0.489f, -0.5f);
                child.gameObject.SetActive(true);
            }
        }
	}
}
