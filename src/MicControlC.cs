using UnityEngine;
using System.Collections;

/// <summary>
/// Listens to the microphone for slusanjeIsmaranje on the same object and answers it with
/// SendMessage: ProverioSlushanje(heard or not), then Pushtam(length of the playback).
/// </summary>
public class MicControlC : MonoBehaviour {

	public AudioSource Zvuk;
	public float Prag = 0.02f;
	public float Visina = 1.5f;
	public int Frekvencija = 16000;

	AudioClip snimak;
	float[] prozor = new float[1600];

	/// <summary>
	/// Answers ProverioSlushanje(true) as soon as a short window is loud, or false after 3 seconds.
	/// </summary>
	public void ProveriSlushanje() {
		StartCoroutine("Slushaj");
	}

	IEnumerator Slushaj() {
		snimak = Microphone.Start(null, false, 10, Frekvencija);
		float pocetak = Time.realtimeSinceStartup;
		while (Time.realtimeSinceStartup - pocetak < 3f) {
			yield return null;
			if (Glasnoca(Microphone.GetPosition(null)) > Prag) {
				SendMessage("ProverioSlushanje", true);
				yield break;
			}
		}
		Microphone.End(null);
		SendMessage("ProverioSlushanje", false);
	}

	/// <summary>
	/// Records until half a second of quiet (or 10 seconds), then plays it back at a raised pitch.
	/// </summary>
	public void Snimaj() {
		StartCoroutine("SnimajDoTishine");
	}

	IEnumerator SnimajDoTishine() {
		if (!Microphone.IsRecording(null)) snimak = Microphone.Start(null, false, 10, Frekvencija);
		float glas = Time.realtimeSinceStartup;
		int pozicija = 0;
		while (Time.realtimeSinceStartup - glas < 0.5f && pozicija < snimak.samples) {
			yield return null;
			pozicija = Microphone.GetPosition(null);
			if (Glasnoca(pozicija) > Prag) glas = Time.realtimeSinceStartup;
		}
		Microphone.End(null);
		float[] uzorci = new float[pozicija];
		snimak.GetData(uzorci, 0);
		AudioClip ponovo = AudioClip.Create("Ponovo", pozicija, 1, Frekvencija, false);
		ponovo.SetData(uzorci, 0);
		Zvuk.clip = ponovo;
		Zvuk.pitch = Visina;
		Zvuk.Play();
		SendMessage("Pushtam", ponovo.length / Visina);
	}

	float Glasnoca(int pozicija) {
		if (pozicija < prozor.Length) return 0;
		snimak.GetData(prozor, pozicija - prozor.Length);
		float zbir = 0;
		for (int i = 0; i < prozor.Length; i++) zbir += prozor[i] * prozor[i];
		return Mathf.Pow(zbir / prozor.Length, 0.5f);
	}

	void OnDisable() {
		Microphone.End(null);
	}
}
