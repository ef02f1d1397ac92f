// Stand-in for the Everyplay clip-recording service: recording is supported, the state and the
// caption are kept, and the sharing screen and the clip player print what they show.
using System.Collections.Generic;
using UnityEngine;

public static class Everyplay
{
	public static bool Snima;
	public static Dictionary<string, object> Metapodaci = new Dictionary<string, object>();

	public static bool IsSupported() { return true; }
	public static bool IsRecordingSupported() { return true; }
	public static void StartRecording() { Snima = true; Debug.Pisi("Everyplay: recording"); }
	public static void StopRecording() { Snima = false; Debug.Pisi("Everyplay: recording stopped"); }
	public static void SetMetadata(string kljuc, object vrednost) { Metapodaci[kljuc] = vrednost; Debug.Pisi("Everyplay: " + kljuc + " = " + vrednost); }
	public static void ShowSharingModal() { Debug.Pisi("Everyplay: sharing " + string.Join(", ", Metapodaci.Values)); }
	public static void Show() { Debug.Pisi("Everyplay: clip player"); }
}
