/*
 * Applies localized text to Tekstovi. It first picks the Thai font and material when PlayerPrefs
 * jezik is Tajlandski, or the normal pair otherwise. It then loads the XML resource
 * LokIksOksMasterMind/<jezik> and copies the InnerText of fixed child indexes of the document's
 * first node into Tekstovi 0..27. For Arapski, the texts are then reshaped with ArabicFixer.Fix.
 * Awake runs it once; PromeniJezik is public, so it can be run again after jezik changes.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;

public class XMLMastermind : MonoBehaviour {

    public Font Normalan;
    public Font thaiFont;

    public Material NormalanMat;
    public Material ThaiMat;

    /// <summary>
    /// Needs at least 28 entries: the font loop covers every entry, but text is set only for the
    /// first 28.
    /// </summary>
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

        string Ime = PlayerPrefs.GetString("jezik");
        // If no resource matches jezik, Resources.Load returns null and the next line throws.
        aset = (TextAsset)Resources.Load("LokIksOksMasterMind/" + Ime);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(aset.ToString());
        // This is the root element only when the file has no XML declaration or leading comment,
        // since those are nodes too.
        XmlNode cvor = doc.FirstChild;
        // Child indexes count every child node, comments included, so adding a node before an
        // entry shifts every later index.
        Tekstovi[0].text = cvor.ChildNodes[77].InnerText;
        Tekstovi[1].text = cvor.ChildNodes[77].InnerText;
        Tekstovi[2].text = cvor.ChildNodes[77].InnerText;
        Tekstovi[3].text = cvor.ChildNodes[78].InnerText;
        Tekstovi[4].text = cvor.ChildNodes[78].InnerText;
        Tekstovi[5].text = cvor.ChildNodes[79].InnerText;
        Tekstovi[6].text = cvor.ChildNodes[81].InnerText;
        Tekstovi[7].text = cvor.ChildNodes[82].InnerText;
        Tekstovi[8].text = cvor.ChildNodes[84].InnerText;
        Tekstovi[9].text = cvor.ChildNodes[85].InnerText;
        Tekstovi[10].text = cvor.ChildNodes[86].InnerText;
        Tekstovi[11].text = cvor.ChildNodes[87].InnerText;
        Tekstovi[12].text = cvor.ChildNodes[88].InnerText;
        Tekstovi[13].text = cvor.ChildNodes[89].InnerText;
        Tekstovi[14].text = cvor.ChildNodes[90].InnerText;
        Tekstovi[15].text = cvor.ChildNodes[91].InnerText;
        Tekstovi[16].text = cvor.ChildNodes[92].InnerText;
        Tekstovi[17].text = cvor.ChildNodes[93].InnerText;
        Tekstovi[18].text = cvor.ChildNodes[94].InnerText;
        Tekstovi[19].text = cvor.ChildNodes[95].InnerText;
        Tekstovi[20].text = cvor.ChildNodes[96].InnerText;
        Tekstovi[21].text = cvor.ChildNodes[97].InnerText;
        Tekstovi[22].text = cvor.ChildNodes[98].InnerText;
        Tekstovi[23].text = cvor.ChildNodes[99].InnerText;
        Tekstovi[24].text = cvor.ChildNodes[100].InnerText;
        Tekstovi[25].text = cvor.ChildNodes[101].InnerText;
        Tekstovi[26].text = cvor.ChildNodes[102].InnerText;
        Tekstovi[27].text = cvor.ChildNodes[110].InnerText;
        if (PlayerPrefs.GetString("jezik") == "Arapski") {
            SrediArapski();
        }
    }

    /// <summary>
    /// Always reshapes exactly 28 entries, whatever the array length; it must run after the texts
    /// are assigned.
    /// </summary>
    public void SrediArapski() {
        for (int i = 0; i < 28; i++) {
            Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);
        }
    }
}
