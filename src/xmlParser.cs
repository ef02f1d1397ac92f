using UnityEngine;
using System.Xml;
using System.Globalization;
using ArabicSupport;

/// <summary>
/// Loads the main scene's texts for the current language: Tekstovi[i] gets entry i of
/// Lokalizacija/&lt;jezik&gt; and the scale in its first attribute.
/// </summary>
public class xmlParser : MonoBehaviour {

	public Font Normalan;
	public Font thaiFont;

	public Material NormalanMat;
	public Material ThaiMat;

	public TextMesh[] Tekstovi;

	TextAsset aset;

	void Awake () {
		PromeniJezik();
	}

	public void PromeniJezik() {
		string jezik = PlayerPrefs.GetString("jezik");
		for (int i = 0; i < Tekstovi.Length; i++) {
			if (jezik == "Tajlandski") {
				Tekstovi[i].font = thaiFont;
				Tekstovi[i].GetComponent<Renderer>().material = ThaiMat;
			}
			else {
				Tekstovi[i].font = Normalan;
				Tekstovi[i].GetComponent<Renderer>().material = NormalanMat;
			}
		}
		XmlNode cvor = UcitajCvor();
		for (int i = 0; i < Tekstovi.Length; i++) {
			Tekstovi[i].text = cvor.ChildNodes[i].InnerText;
			float velicina = float.Parse(cvor.ChildNodes[i].Attributes[0].Value, CultureInfo.InvariantCulture);
			Tekstovi[i].transform.localScale = new Vector3(velicina, velicina, velicina);
		}
		if (jezik == "Arapski") {
			SrediArapski();
		}
	}

	public void SrediArapski() {
		for (int i = 0; i < Tekstovi.Length; i++) {
			Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);
		}
	}

	/// <summary>
	/// One of the language's five captions for a recorded clip, entries 61 to 65.
	/// </summary>
	public string VratiTekst() {
		return UcitajCvor().ChildNodes[Random.Range(61, 66)].InnerText;
	}

	XmlNode UcitajCvor() {
		aset = Resources.Load("Lokalizacija/" + PlayerPrefs.GetString("jezik")) as TextAsset;
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(aset.ToString());
		return doc.FirstChild;
	}
}
