// Stand-in for the Unity engine's audio: AudioSource and AudioClip keep time and samples, the
// AudioListener's spectrum is taken from the samples playing now (FFT from NAudio), and the
// Microphone device stand-in hears the WAV file the start was given (`mic FILE`), silence without one.
using System;
using System.Collections.Generic;
using System.Linq;
using NAudio.Dsp;
using NAudio.Wave;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		internal float[] podaci;
		internal float duzina;
		public int channels = 1, frequency = 44100;
		internal Func<int> snima;

		public AudioClip() { }
		// A clip the scene defines by its length only (no samples).
		public AudioClip(string ime, float duzina) { name = ime; this.duzina = duzina; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, podaci = new float[lengthSamples * channels], channels = channels, frequency = frequency };
		}
		public int samples { get { return podaci == null ? (int)(duzina * frequency) : podaci.Length / channels; } }
		public float length { get { return podaci == null ? duzina : (float)samples / frequency; } }
		public bool GetData(float[] data, int offset)
		{
			snima?.Invoke();
			for (int i = 0; i < data.Length; i++) data[i] = podaci != null && offset + i < podaci.Length ? podaci[offset + i] : 0;
			return true;
		}
		public bool SetData(float[] data, int offset)
		{
			Array.Copy(data, 0, podaci, offset, Math.Min(data.Length, podaci.Length - offset));
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1, volume = 1;
		public bool loop;
		internal bool igra;
		internal float pocetak;

		float Proteklo { get { return Time.realtimeSinceStartup - pocetak; } }
		public void Play() { igra = true; pocetak = Time.realtimeSinceStartup; }
		public void Stop() { igra = false; }
		public bool isPlaying
		{
			get { return igra && clip != null && (loop || Proteklo < clip.length / Math.Max(0.01f, Math.Abs(pitch))); }
		}
		// The clip's sample this source plays pomak samples of the listener's output from now, or 0.
		internal float Uzorak(int pomak)
		{
			if (!isPlaying || clip.podaci == null) return 0;
			long i = (long)Math.Floor(((double)Proteklo * AudioListener.Frekvencija + pomak) * pitch * clip.frequency / AudioListener.Frekvencija);
			return i >= 0 && i < clip.samples ? clip.podaci[i * clip.channels] * volume : 0;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
		// The output rate the listener mixes at.
		internal const int Frekvencija = 48000;

		public static void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			int n = samples.Length * 2, m = (int)Math.Log2(n);
			List<AudioSource> izvori = Engine.Objekti.Where(g => g.activeInHierarchy).SelectMany(g => g.komponente.OfType<AudioSource>()).Where(a => a.isPlaying).ToList();
			Complex[] x = new Complex[n];
			for (int i = 0; i < n; i++)
				x[i] = new Complex { Real = izvori.Sum(a => a.Uzorak(i - n)) * volume * (float)FastFourierTransform.BlackmanHarrisWindow(i, n) };
			FastFourierTransform.FFT(true, m, x);
			for (int i = 0; i < samples.Length; i++) samples[i] = (float)Math.Sqrt(x[i].Real * x[i].Real + x[i].Imaginary * x[i].Imaginary);
		}
	}

	public static class Microphone
	{
		static float[] zvuk;
		static int zvukFrekvencija;
		static float? zvukPocetak;
		static AudioClip snimak;
		static float snimakPocetak;

		// The start's `mic FILE`: what the microphone hears next, from the moment recording starts.
		public static void Cuje(string wav)
		{
			using (WaveFileReader r = new WaveFileReader(wav))
			{
				ISampleProvider s = r.ToSampleProvider();
				if (s.WaveFormat.Channels == 2) s = s.ToMono();
				List<float> sve = new List<float>();
				float[] buf = new float[4096];
				for (int k; (k = s.Read(buf.AsSpan())) > 0;) sve.AddRange(buf.Take(k));
				zvuk = sve.ToArray();
				zvukFrekvencija = s.WaveFormat.SampleRate;
			}
			zvukPocetak = null;
		}
		public static void Tisina() { zvuk = null; zvukPocetak = null; }

		public static AudioClip Start(string device, bool loop, int lengthSec, int frequency)
		{
			snimakPocetak = Time.realtimeSinceStartup;
			if (zvuk != null && zvukPocetak == null) zvukPocetak = snimakPocetak;
			AudioClip c = AudioClip.Create("Mikrofon", lengthSec * frequency, 1, frequency, false);
			c.snima = GetPositionZa(c);
			snimak = c;
			return c;
		}
		static Func<int> GetPositionZa(AudioClip c)
		{
			int popunjeno = 0;
			return () =>
			{
				if (c != snimak) return popunjeno;
				int poz = Math.Min(c.samples, (int)((Time.realtimeSinceStartup - snimakPocetak) * c.frequency));
				// where the sound stood when this recording started, in the sound's samples
				long od = zvukPocetak.HasValue ? (long)Math.Round((snimakPocetak - zvukPocetak.Value) * (double)zvukFrekvencija) : 0;
				for (int i = popunjeno; i < poz; i++)
				{
					long j = od + (long)i * zvukFrekvencija / c.frequency;
					c.podaci[i] = zvuk != null && zvukPocetak.HasValue && j < zvuk.Length ? zvuk[j] : 0;
				}
				return popunjeno = Math.Max(popunjeno, poz);
			};
		}
		public static int GetPosition(string device) { return snimak == null ? 0 : snimak.snima(); }
		public static bool IsRecording(string device) { return snimak != null; }
		public static void End(string device)
		{
			snimak?.snima();
			snimak = null;
		}
	}
}
