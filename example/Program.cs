// The start: does the Unity player's part. It loads the intro, runs simulated frames and reads
// typed commands (one a line) from standard input; PlayerPrefs live in one file.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		PlayerPrefs.Datoteka(args.Length > 0 ? args[0] : "macka.prefs");
		Domacin domacin = new Domacin();
		string linija;
		while (!domacin.Kraj && (linija = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + linija);
			domacin.Izvrsi(linija);
		}
		PlayerPrefs.Save();
	}
}
