/*
 * Picks a random food for this slot by enabling one child. The choice is an index from 0 to 16
 * that is never 1, because child 1 is always left active. After 0.1 s it compares the pick with
 * the other slots' static picks and, on a match, moves to the next index, wrapping around and
 * skipping 1.
 */
using UnityEngine;
using System.Collections;

public class slotHranaRandom : MonoBehaviour {

	private int kojaHrana;

	public static int HranaPrva=0;

	void OnEnable()
	{
		for(int i=0;i<transform.childCount;i++)
		{
			if(i!=1)
			{
				transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		kojaHrana=Random.Range(0,17);

		// Mapping 1 to 2 makes index 2 twice as likely as the others.
		if(kojaHrana==1)
		{
		    kojaHrana=2;
		}
		HranaPrva=kojaHrana;

		StartCoroutine("UpaliHranu");


	}

	IEnumerator UpaliHranu()
	{
		yield return new WaitForSeconds(0.1f);

		if(HranaPrva==slotHranaRandom1.HranaDruga)
		{
			// Example: HranaPrva 16 matching HranaDruga gives 17, which wraps to 0. HranaPrva
			// itself keeps the original pick.
			kojaHrana=HranaPrva+1;
			
			if(kojaHrana==1)
			{
				kojaHrana=2;
			}
			else if(kojaHrana==17)
			{
				kojaHrana=0;
			}		
		}
		if(HranaPrva==slotHranaRandom2.HranaTreca)
		{
			kojaHrana=HranaPrva+1;
			
			if(kojaHrana==1)
			{
				kojaHrana=2;
			}
			else if(kojaHrana==17)
			{
				kojaHrana=0;
			}		
		}

		yield return new WaitForSeconds(0.1f);

		Transform dete=transform.GetChild(kojaHrana);

		dete.localPosition=new Vector3(0,0.489f,-0.5f);

		dete.gameObject.SetActive(true);
	}

	void OnDisable()
	{
		// Requires a kuhinjaHrana component on the same object; GetComponent returns null
		// otherwise.
		gameObject.GetComponent<kuhinjaHrana>().enabled=false;

	}
}
