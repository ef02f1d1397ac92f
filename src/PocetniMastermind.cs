/*
 * Holds one static flag, IzMastermind, that starts false and survives scene loads.
 */
using UnityEngine;

public class PocetniMastermind : MonoBehaviour {

	public static bool IzMastermind;
}
