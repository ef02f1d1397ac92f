/*
 * On first launch this seeds PlayerPrefs with default language, energy and timestamps; on later
 * launches it counts sessions.
 */
using UnityEngine;

public class prvaScena : MonoBehaviour {

	public void PodesiNaPocetku()
	{

		// Seeded on its own check, so one reward point exists even if the first-launch keys were
		// already present.
		if(!PlayerPrefs.HasKey("kolicinaPotoins"))
		{
			PlayerPrefs.SetInt("kolicinaPotoins",1);
		}

		// The first launch is detected by the missing PrviPut key, which is written partway
		// through this block.
		if(!PlayerPrefs.HasKey("PrviPut"))
		{
			PlayerPrefs.SetInt("prviput",1);
			PlayerPrefs.SetString("jezik", "Engleski");

			KontrolaEnergija.tutorijalUklj=true;

			PlayerPrefs.SetString("PrviPut","sad");
			// Each room starts with 35 energy and a timestamp saved as a DateTime.ToBinary string,
			// and the pair is presumably read back later to work out regeneration.
			PlayerPrefs.SetInt("EnergijaSpavacaSoba",35);
			PlayerPrefs.SetString("StaroVremeSpavacaSoba",System.DateTime.Now.ToBinary().ToString());


			PlayerPrefs.SetInt("EnergijaSobaIgra",35);
			PlayerPrefs.SetString("StaroVremeSobaIgra",System.DateTime.Now.ToBinary().ToString());

			PlayerPrefs.SetInt("EnergijaSobaDress",35);
			PlayerPrefs.SetString("StaroVremeSobaDress",System.DateTime.Now.ToBinary().ToString());

			PlayerPrefs.SetInt("EnergijaKuhinja",35);
			PlayerPrefs.SetString("StaroVremeKuhinja",System.DateTime.Now.ToBinary().ToString());

			PlayerPrefs.SetInt("EnergijaKupatilo",35);
			PlayerPrefs.SetString("StaroVremeKupatilo",System.DateTime.Now.ToBinary().ToString());

			PlayerPrefs.SetInt("naocare",-1);

			PlayerPrefs.SetString("OstavljenDaSpava","ne");

			// The rate key is normally missing at this point and reads as 0, so it becomes 1.
			PlayerPrefs.SetInt("rate",PlayerPrefs.GetInt("rate") + 1);

		}
		else
		{
			int rate = PlayerPrefs.GetInt("rate");
			// Example: with rate at 4, sesija becomes 5 and rate becomes 5. The first launch never
			// writes sesija.
			PlayerPrefs.SetInt("sesija",rate+1);

			PlayerPrefs.SetInt("rate",rate + 1);
		}

	}
}
