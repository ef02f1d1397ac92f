/*
 * While this object is active, KontrolaMacke has clicking turned off; it is turned back on when
 * this object is disabled.
 */
using UnityEngine;

public class SpavaZZZ : MonoBehaviour {
	


	void OnEnable()
	{
		if(GameObject.Find("KontrolaMacke")!=null)
		{
			GameObject.Find("KontrolaMacke").SendMessage("OnemoguciKlik");
		}
	}

	void OnDisable()
	{
		if(GameObject.Find("KontrolaMacke")!=null)
		{
			GameObject.Find("KontrolaMacke").SendMessage("OmoguciKlik");
		}
	}	

}
