// Stand-in for the Unity engine's player services: Time, Input, Screen, Application, Debug,
// PlayerPrefs, Resources and TextAsset. Only the members the scripts call, plus the setters the
// start uses to do the player's part (input per frame, the preferences file).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime, time;
		public static float realtimeSinceStartup;
		public static int frameCount;
		internal static void Napred()
		{
			frameCount++;
			deltaTime = Engine.Korak * timeScale;
			time += deltaTime;
			realtimeSinceStartup += Engine.Korak;
		}
		internal static void Resetuj() { timeScale = 1; deltaTime = time = realtimeSinceStartup = 0; frameCount = 0; }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool dole, gore, drzi;
		internal static HashSet<KeyCode> tasteri = new HashSet<KeyCode>();

		// Set by the start for the next frame.
		public static void Pritisni(Vector3 tacka) { mousePosition = tacka; dole = drzi = true; }
		public static void Pusti(Vector3 tacka) { mousePosition = tacka; gore = true; drzi = false; }
		public static void Taster(KeyCode k) { tasteri.Add(k); }
		internal static void Ocisti() { dole = gore = false; tasteri.Clear(); }

		/// <summary>
		/// Only button 0 is modelled; Unity also reports buttons 1 and 2, which are always false
		/// here.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return b == 0 && dole; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && gore; }
		public static bool GetMouseButton(int b) { return b == 0 && drzi; }
		/// <summary>
		/// True for any key given through Taster in this frame, with no press or hold state; Unity
		/// reports key up only on release after a press.
		/// </summary>
		public static bool GetKeyUp(KeyCode k) { return tasteri.Contains(k); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes that can be set; in Unity these are read-only and come from the device.
		/// </summary>
		public static int width = 720, height = 1280;
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string dataPath = Path.Combine(AppContext.BaseDirectory, "Data");
		internal static bool zavrsen;
		public static bool Zavrsen { get { return zavrsen; } }

		public static void LoadLevel(int n) { Engine.sledecaScena = n; }
		public static void Quit() { zavrsen = true; Debug.Log("Application.Quit"); }

		// The renderer stand-in: a blank PNG of the screen's size times the supersize.
		public static void CaptureScreenshot(string putanja, int supersize = 1)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(putanja)));
			File.WriteAllBytes(putanja, Slika.PraznaPng(Screen.width * Math.Max(1, supersize), Screen.height * Math.Max(1, supersize)));
		}
	}

	public static class Debug
	{
		public static List<string> Linije = new List<string>();
		public static void Log(object poruka) { Pisi(Convert.ToString(poruka, CultureInfo.InvariantCulture)); }
		/// <summary>
		/// Unity adds no "Error: " prefix; here it marks errors in Linije and on the console.
		/// </summary>
		public static void LogError(object poruka) { Pisi("Error: " + poruka); }
		public static void Pisi(string linija)
		{
			Linije.Add(linija);
			Console.WriteLine(linija);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> vrednosti = new Dictionary<string, object>();
		static string datoteka;

		// The start keeps the preferences in one file; with none they stay in memory (tests).
		public static void Datoteka(string putanja)
		{
			datoteka = putanja;
			vrednosti.Clear();
			if (putanja == null || !File.Exists(putanja)) return;
			foreach (string[] d in File.ReadAllLines(putanja).Select(l => l.Split('\t')).Where(d => d.Length == 3))
				vrednosti[d[0]] = d[1] == "i" ? (object)int.Parse(d[2]) : d[2];
		}
		public static void Save()
		{
			if (datoteka != null)
				File.WriteAllLines(datoteka, vrednosti.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
		}
		public static IEnumerable<KeyValuePair<string, object>> Sve { get { return vrednosti.OrderBy(p => p.Key); } }

		public static bool HasKey(string k) { return vrednosti.ContainsKey(k); }
		public static void DeleteKey(string k) { vrednosti.Remove(k); }
		public static void SetInt(string k, int v) { vrednosti[k] = v; }
		public static void SetString(string k, string v) { vrednosti[k] = v ?? ""; }
		public static int GetInt(string k, int podrazumevano = 0) { return vrednosti.TryGetValue(k, out object v) && v is int i ? i : podrazumevano; }
		public static string GetString(string k, string podrazumevano = "") { return vrednosti.TryGetValue(k, out object v) && v is string s ? s : podrazumevano; }
	}

	public class TextAsset : Object
	{
		public string text;
		public override string ToString() { return text; }
	}

	public static class Resources
	{
		public static string Folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		public static Object Load(string putanja)
		{
			string p = Path.Combine(Folder, putanja);
			foreach (string ext in new[] { ".xml", ".txt" })
				if (File.Exists(p + ext)) return new TextAsset { name = Path.GetFileName(putanja), text = File.ReadAllText(p + ext) };
			if (File.Exists(p + ".png")) return new Texture { name = Path.GetFileName(putanja) };
			return null;
		}
	}
}
