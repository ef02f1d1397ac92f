/*
 * Sets the renderer's sorting layer name and order from the inspector values on start.
 */
using UnityEngine;

public class textLayers : MonoBehaviour {

	public int sortingLayer;
	public string sortingID="Default";
	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().sortingLayerName=sortingID;
		GetComponent<Renderer>().sortingOrder=sortingLayer;
	}
}
