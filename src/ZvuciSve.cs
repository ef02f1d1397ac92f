/*
 * An indexed bank of sounds. The play methods do nothing if a clip is already playing, so repeated
 * calls never restart it.
 */
using UnityEngine;

public class ZvuciSve : MonoBehaviour {

	public AudioSource[] Zvuci;

	public void PustiZvuk(int zvuk)
	{
		if(!Zvuci[zvuk].isPlaying)
		{
			Zvuci[zvuk].Play();
		}
	}

	public void PustiLoop(int zvuk)
	{
		if(!Zvuci[zvuk].isPlaying)
		{
			Zvuci[zvuk].Play();
		}
	}

	public void ZaustaviLoop(int zvuk)
	{
			Zvuci[zvuk].Stop();
	}

	public void ZaustaviZvuk()
	{
		for(int i=0;i<Zvuci.Length;i++)
		{
			// Index 14 is the loop that Muve starts and stops, so a general stop leaves it
			// playing.
			if(i!=14)
			{
			Zvuci[i].Stop();
			}
		}
	}
}
