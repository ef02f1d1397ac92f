// The start's command reader: it does the Unity player's part for one typed command at a time
// (input for the next frames, waiting, messages as the Android side sends them, pause/resume,
// the microphone's WAV) and prints the screen as text. The tests drive the same commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Domacin
{
	public bool Kraj;

	// Loads the intro the way the player starts the game, with the activity's first message.
	public Domacin()
	{
		Scene.Registruj();
		Engine.UcitajScenu(0);
		Frejmovi(2);
		GameObject.Find("Komunikacija")?.SendMessage("UcitajGlavnuScenuIzUnity");
		Frejmovi(1);
	}

	public static void Frejmovi(int n)
	{
		for (int i = 0; i < n && !Application.Zavrsen; i++) Engine.Frejm();
	}

	public static int Sekunde(string s) { return (int)Math.Round(float.Parse(s, CultureInfo.InvariantCulture) / Engine.Korak); }

	public void Izvrsi(string linija)
	{
		string[] d = linija.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (d.Length == 0 || d[0].StartsWith("#")) return;
		switch (d[0])
		{
			case "tap":
			case "hold":
				Vector3 t = Tacka(d[1]);
				Pritisak(t, t, d[0] == "tap" ? 0 : Sekunde(d[2]));
				break;
			case "drag": Pritisak(Tacka(d[1]), Tacka(d[2]), 15); break;
			case "swipe":
				Vector3 p = Tacka(d[1]);
				float w = Screen.width / 3f;
				Vector3 smer = d[2] == "left" ? new Vector3(-w, 0) : d[2] == "right" ? new Vector3(w, 0) : d[2] == "up" ? new Vector3(0, w) : new Vector3(0, -w);
				Pritisak(p, p + smer, 5);
				break;
			case "key":
				Input.Taster((KeyCode)Enum.Parse(typeof(KeyCode), d[1]));
				Frejmovi(1);
				break;
			case "wait":
				if (pauza) Time.realtimeSinceStartup += float.Parse(d[1], CultureInfo.InvariantCulture);
				else Frejmovi(Sekunde(d[1]));
				break;
			case "send":
				GameObject g = GameObject.Find(d[1]);
				if (d[2] == "KupioInApp") Debug.Pisi("Refused: KupioInApp comes only from the store");
				else if (g == null) Debug.Pisi("No object " + d[1]);
				else g.SendMessage(d[2], d.Length > 3 ? string.Join(" ", d.Skip(3)) : null);
				Frejmovi(1);
				break;
			case "pause": Pauza(true); break;
			case "resume": Pauza(false); break;
			case "mic":
				if (d.Length > 1) Microphone.Cuje(d[1]); else Microphone.Tisina();
				break;
			case "show": Debug.Pisi(Prikaz()); break;
			case "prefs": Debug.Pisi(string.Join("\n", PlayerPrefs.Sve.Select(x => x.Key + " = " + x.Value))); break;
			case "quit": Application.Quit(); break;
			default: Debug.Pisi("Unknown command: " + linija); break;
		}
		if (Application.Zavrsen) Kraj = true;
	}

	bool pauza;
	void Pauza(bool p)
	{
		pauza = p;
		foreach (GameObject g in Engine.Objekti.Where(x => x.activeInHierarchy).ToList())
			g.SendMessage("OnApplicationPause", p, SendMessageOptions.DontRequireReceiver);
		if (p) PlayerPrefs.Save();
		Frejmovi(1);
	}

	// Where an object shows on the screen, through the active camera that sees it.
	static Vector3 Tacka(string ime)
	{
		GameObject g = GameObject.Find(ime);
		if (g == null) { Debug.Pisi("No object " + ime); return new Vector3(-1000, -1000); }
		Collider c = g.GetComponent<Collider>();
		Vector3 p = g.transform.position + (c != null ? c.center : Vector3.zero);
		Camera k = Engine.Objekti.Where(x => x.activeInHierarchy).Select(x => x.GetComponent<Camera>()).FirstOrDefault(x => x != null && x.enabled && x.Vidi(p, Vector3.zero));
		return k == null ? new Vector3(-1000, -1000) : k.WorldToScreenPoint(p);
	}

	// Press at one point, move to another over the frames, release there.
	static void Pritisak(Vector3 od, Vector3 @do, int frejmova)
	{
		Input.Pritisni(od);
		Frejmovi(1);
		for (int i = 1; i <= frejmova; i++)
		{
			Input.mousePosition = od + (@do - od) * ((float)i / frejmova);
			Frejmovi(1);
		}
		Input.Pusti(@do);
		Frejmovi(1);
	}

	public static string Prikaz()
	{
		var sve = Engine.Objekti.Where(g => g.activeInHierarchy).ToList();
		var linije = new System.Collections.Generic.List<string> { "scene " + Application.loadedLevel + ", time scale " + Time.timeScale };
		foreach (GameObject k in sve.Where(g => g.transform.parent == null))
			linije.Add(k.name + ": " + string.Join(" ", k.transform.Stablo().Skip(1).Select(t => t.gameObject).Where(g => g.activeInHierarchy)
				.Select(g => g.name + (g.GetComponent<TextMesh>() is TextMesh t && t.text != "" ? "[" + t.text + "]" : ""))));
		foreach (Animator a in sve.Select(g => g.GetComponent<Animator>()).Where(a => a != null && a.Vrednosti.Count > 0))
			linije.Add("animator " + a.name + ": " + string.Join(", ", a.Vrednosti.Select(v => v.Key + "=" + Convert.ToString(v.Value, CultureInfo.InvariantCulture))));
		return string.Join("\n", linije);
	}
}
