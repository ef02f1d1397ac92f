/*
 * Applies localized text to eight meshes. It picks the Thai font and material when jezik is
 * Tajlandski, or the normal pair otherwise, then loads MiniGames/<jezik>Interfejs. It copies fixed
 * children of the first node into Tekstovi 0..7 and reshapes them when jezik is Arapski.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class XMLWatchOut : MonoBehaviour {

    public Font Normalan;
    public Font thaiFont;

    public Material NormalanMat;
    public Material ThaiMat;

    public TextMesh[] Tekstovi;

    TextAsset aset;

    // Use this for initialization
    void Awake () {
        PromeniJezik();
	}

    public void PromeniJezik() {
        for (int i = 0; i < Tekstovi.Length; i++) {
            if (PlayerPrefs.GetString("jezik") == "Tajlandski") {
                Tekstovi[i].font = thaiFont;
                Tekstovi[i].GetComponent<Renderer>().material = ThaiMat;
            }
            else {
                Tekstovi[i].font = Normalan;
                Tekstovi[i].GetComponent<Renderer>().material = NormalanMat;
            }
        }

        string Ime = PlayerPrefs.GetString("jezik")+"Interfejs";
        // If no resource matches, Resources.Load returns null and the next line throws.
        aset = (TextAsset)Resources.Load("MiniGames/" + Ime);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(aset.ToString());
        XmlNode cvor = doc.FirstChild;
        // Child indexes are not in order; the same file also serves XMLMastermind2.
        Tekstovi[0].text = cvor.ChildNodes[39].InnerText;
        Tekstovi[1].text = cvor.ChildNodes[35].InnerText;
        Tekstovi[2].text = cvor.ChildNodes[36].InnerText;
        Tekstovi[3].text = cvor.ChildNodes[37].InnerText;
        Tekstovi[4].text = cvor.ChildNodes[57].InnerText;
        Tekstovi[5].text = cvor.ChildNodes[58].InnerText;
        Tekstovi[6].text = cvor.ChildNodes[59].InnerText;
        Tekstovi[7].text = cvor.ChildNodes[54].InnerText;
        if (PlayerPrefs.GetString("jezik") == "Arapski") {
            SrediArapski();
        }
    }

    /// <summary>
    /// Only the first 8 entries, the ones given text above, are reshaped.
    /// </summary>
    public void SrediArapski() {
        for (int i = 0; i < 8; i++) {
            Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);
        }
    }
}
