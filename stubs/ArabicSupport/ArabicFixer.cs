// Stand-in for the Arabic text shaper the scripts call (no package serves it): Fix returns the
// text ready to draw left to right in a TextMesh. Each Arabic letter becomes its joined
// presentation form (isolated, final, initial or medial, by whether its neighbours join), and
// each Arabic run is reversed; other characters stay as they are.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// Letter -> its isolated form in Presentation Forms-B; the next codes are final, initial, medial.
		static readonly Dictionary<char, int> oblici = new Dictionary<char, int>();
		// Letters that join only to the letter before them (two forms).
		const string samoDesno = "\u0622\u0623\u0624\u0625\u0627\u0629\u062F\u0630\u0631\u0632\u0648\u0649";

		static ArabicFixer()
		{
			int[] izolovani = { 0xFE80, 0xFE81, 0xFE83, 0xFE85, 0xFE87, 0xFE89, 0xFE8D, 0xFE8F, 0xFE93, 0xFE95, 0xFE99, 0xFE9D, 0xFEA1, 0xFEA5,
				0xFEA9, 0xFEAB, 0xFEAD, 0xFEAF, 0xFEB1, 0xFEB5, 0xFEB9, 0xFEBD, 0xFEC1, 0xFEC5, 0xFEC9, 0xFECD };
			for (int i = 0; i < izolovani.Length; i++) oblici[(char)(0x0621 + i)] = izolovani[i];
			int[] ostali = { 0xFED1, 0xFED5, 0xFED9, 0xFEDD, 0xFEE1, 0xFEE5, 0xFEE9, 0xFEED, 0xFEEF, 0xFEF1 };
			for (int i = 0; i < ostali.Length; i++) oblici[(char)(0x0641 + i)] = ostali[i];
		}

		static bool Arapsko(char c) { return (c >= 0x0600 && c <= 0x06FF) || (c >= 0xFB50 && c <= 0xFDFF) || (c >= 0xFE70 && c <= 0xFEFF); }
		static bool Znak(char c) { return c >= 0x064B && c <= 0x065F; }
		static bool SpajaNapred(char c) { return c == '\u0640' || (oblici.ContainsKey(c) && c != '\u0621' && samoDesno.IndexOf(c) < 0); }
		static bool Spaja(char c) { return c == '\u0640' || (oblici.ContainsKey(c) && c != '\u0621'); }

		public static string Fix(string tekst)
		{
			if (string.IsNullOrEmpty(tekst)) return tekst;
			char[] s = tekst.ToCharArray();
			char[] oblik = (char[])s.Clone();
			for (int i = 0; i < s.Length; i++)
			{
				if (!oblici.ContainsKey(s[i])) continue;
				int p = i - 1, n = i + 1;
				while (p >= 0 && Znak(s[p])) p--;
				while (n < s.Length && Znak(s[n])) n++;
				bool odPre = p >= 0 && SpajaNapred(s[p]) && Spaja(s[i]);
				bool doPosle = n < s.Length && SpajaNapred(s[i]) && Spaja(s[n]);
				int f = oblici[s[i]];
				oblik[i] = (char)(s[i] == '\u0621' ? f : odPre && doPosle ? f + 3 : odPre ? f + 1 : doPosle ? f + 2 : f);
			}
			StringBuilder rez = new StringBuilder();
			for (int i = 0; i < oblik.Length;)
			{
				if (!Arapsko(oblik[i])) { rez.Append(oblik[i++]); continue; }
				// A run holds Arabic letters and the spaces and marks between them, up to the last Arabic letter.
				int kraj = i;
				for (int j = i; j < oblik.Length && (Arapsko(oblik[j]) || char.IsWhiteSpace(oblik[j]) || char.IsPunctuation(oblik[j])); j++)
					if (Arapsko(oblik[j])) kraj = j;
				for (int j = kraj; j >= i; j--) rez.Append(oblik[j]);
				i = kraj + 1;
			}
			return rez.ToString();
		}
	}
}
