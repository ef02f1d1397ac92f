using UnityEngine;

public class prvaScena : MonoBehaviour {

	public void PodesiNaPocetku()
	{

		if(!PlayerPrefs.HasKey("kolicinaPotoins"))
		{
			PlayerPrefs.SetInt("kolicinaPotoins",1);
		}

		if(!PlayerPrefs.HasKey("PrviPut"))
		{
			PlayerPrefs.SetInt("prviput",1);
			PlayerPrefs.SetString("jezik", "Engleski");

			KontrolaEnergija.tutorijalUklj=true;

			PlayerPrefs.SetString("PrviPut","sad");
			int energija = 35;
			PlayerPrefs.SetInt("EnergijaSpavacaSoba", energija);
			PlayerPrefs.SetString("StaroVremeSpavacaSoba",System.DateTime.Now.ToBinary().ToString());


			int energijaigra = 35;
			PlayerPrefs.SetInt("EnergijaSobaIgra",energijaigra);
			PlayerPrefs.SetString("StaroVremeSobaIgra",System.DateTime.Now.ToBinary().ToString());

			int energijadress = 35;
			PlayerPrefs.SetInt("EnergijaSobaDress",energijadress);
			PlayerPrefs.SetString("StaroVremeSobaDress",System.DateTime.Now.ToBinary().ToString());

			int energijakuhinja = 35;
			PlayerPrefs.SetInt("EnergijaKuhinja",energijakuhinja);
			PlayerPrefs.SetString("StaroVremeKuhinja",System.DateTime.Now.ToBinary().ToString());

			int energijakupatilo = 35;
			PlayerPrefs.SetInt("EnergijaKupatilo",energijakupatilo);
			PlayerPrefs.SetString("StaroVremeKupatilo",System.DateTime.Now.ToBinary().ToString());

			PlayerPrefs.SetInt("naocare",-1);

			PlayerPrefs.SetString("OstavljenDaSpava","ne");

			int starrate = PlayerPrefs.GetInt("rate");
			int newrate = starrate + 1;
			PlayerPrefs.SetInt("rate",newrate);

		}
		else
		{
			int rate = PlayerPrefs.GetInt("rate");
			PlayerPrefs.SetInt("sesija",rate+1);

			int newrate = rate + 1;
			PlayerPrefs.SetInt("rate",newrate);
		}

	}
}
