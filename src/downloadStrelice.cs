/*
 * Each arrow is hidden when the matching character of poruka is 'i' and shown otherwise, so poruka
 * must be at least as long as strelice.
 */
using UnityEngine;

public class downloadStrelice : MonoBehaviour {

	public GameObject[] strelice;

	public void PodesiIkonice(string poruka)
	{
		for(int i=0;i<strelice.Length;i++)
		{
			if(poruka[i]=='i')
			{
				strelice[i].SetActive(false);
			}
			else{
				strelice[i].SetActive(true);
			}
		}
	}
}
