// Stand-in for the Android side the scripts run in: AndroidJavaClass/AndroidJavaObject and the
// game's activity. Every Call is printed; answers go back on the next frame as messages to named
// objects, the way the activity's UnitySendMessage does. The ads play to their end; billing
// answers unpaid, and only a test's own call (KupovinaUspela) makes it answer KupioInApp: the
// start refuses to send that message.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public virtual void Call(string metod, params object[] args) { }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string ime) { }
		public T GetStatic<T>(string polje) where T : class
		{
			return polje == "currentActivity" ? Aktivnost.Instanca as T : null;
		}
	}

	public class Aktivnost : AndroidJavaObject
	{
		public static Aktivnost Instanca = new Aktivnost();
		public bool ImaNet = true;
		public int BrojDrugihIgara = 5;
		public HashSet<int> Instalirane = new HashSet<int>();
		public List<string> Pozivi = new List<string>();
		public List<KeyValuePair<string, int>> Notifikacije = new List<KeyValuePair<string, int>>();

		public override void Call(string metod, params object[] args)
		{
			string linija = metod + "(" + string.Join(", ", args) + ")";
			Pozivi.Add(linija);
			Debug.Pisi("Android: " + linija);
			switch (metod)
			{
				case "ProveriNet": Posalji("Komunikacija", "ProverioNet", ImaNet ? "ima" : "nema"); break;
				case "ProveraVideoReklama": Posalji("Komunikacija", "ProverioVideoReklame", ImaNet ? "ima" : "nema"); break;
				case "PustiVideoReklame":
					Posalji("Komunikacija", "UgasiZvukZaVideoReklame", "");
					Posalji("Komunikacija", "OdgledaoVideoReklame", "");
					Posalji("Komunikacija", "UpaliZvukZaVideoReklame", "");
					break;
				case "Reklame": Posalji("Komunikacija", "ChartboostPrikazan", ""); break;
				case "SkloniChartboost": Posalji("Komunikacija", "ChartboostSklonjen", ""); break;
				case "ProveriDownload":
					Posalji("DownloadStrelice", "PodesiIkonice", new string(Enumerable.Range(0, BrojDrugihIgara).Select(i => Instalirane.Contains(i) ? 'i' : 'n').ToArray()));
					break;
				case "BrisiSveNotifikacije": Notifikacije.Clear(); break;
				default:
					if (metod.StartsWith("Notif")) Notifikacije.Add(new KeyValuePair<string, int>(Convert.ToString(args[0]), args.Length > 1 ? Convert.ToInt32(args[1]) : 0));
					break;
			}
		}

		// Only a test calls this: the store reports a finished purchase.
		public void KupovinaUspela() { Posalji("Komunikacija", "KupioInApp", ""); }

		void Posalji(string objekat, string metod, string arg)
		{
			Engine.SledeciFrejm(() =>
			{
				GameObject g = GameObject.Find(objekat);
				if (g == null) Debug.Pisi("Android: UnitySendMessage object " + objekat + " not found");
				else g.SendMessage(metod, arg);
			});
		}
	}
}
