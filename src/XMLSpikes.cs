/*
 * Localizes six TextMesh labels when the object wakes, using the language stored under the
 * PlayerPrefs key "jezik". Every label gets either the Thai font and material or the default pair.
 * The entries then come by position from MiniGames/<language>Interfejs in Resources, read from the
 * children of the document's first node. For Arapski, the text is reshaped by ArabicFixer at the
 * end.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;
public class XMLSpikes : MonoBehaviour {


	public Font Normalan;
	public Font thaiFont;
	public Material NormalanMat;
	public Material ThaiMat;
	public TextMesh[] Tekstovi;
	
	private TextAsset aset;	
	

	void Awake()
	{
		PromeniJezik();		
	}
	
	#region Funkcije Lokalizacije
	
	public void  PromeniJezik(){
				
		for(int i=0;i<Tekstovi.Length;i++){
			if(PlayerPrefs.GetString("jezik")=="Tajlandski")
            {
				Tekstovi[i].font=thaiFont;
				Tekstovi[i].GetComponent<Renderer>().material = ThaiMat;
			}
			else{
				Tekstovi[i].font=Normalan;
				Tekstovi[i].GetComponent<Renderer>().material = NormalanMat;
			}
        }
		// The file is the same one XMLJump reads, and the first three labels here take the same
		// entries (39, 35, 36).
		string datoteka = PlayerPrefs.GetString("jezik")+"Interfejs";
		aset = Resources.Load("MiniGames/"+datoteka ) as TextAsset;
		
        XmlDocument doc = new XmlDocument();
       
		doc.LoadXml(aset.ToString());
		
		XmlNode cvor = doc.FirstChild;
		
		// At least 6 TextMesh entries are needed.
		Tekstovi[0].text=cvor.ChildNodes[39].InnerText;
		Tekstovi[1].text=cvor.ChildNodes[35].InnerText;
		Tekstovi[2].text=cvor.ChildNodes[36].InnerText;
		Tekstovi[3].text=cvor.ChildNodes[81].InnerText;
		Tekstovi[4].text=cvor.ChildNodes[53].InnerText;
		Tekstovi[5].text=cvor.ChildNodes[37].InnerText;

		if(PlayerPrefs.GetString("jezik")=="Arapski"){
			SrediArapski();
		}
	}
	#endregion
	
	
	/// <summary>
	/// Only the first six entries are shaped.
	/// </summary>
	public void SrediArapski()
    {
		for(int i=0;i<6;i++){
			Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);	
		}
	}
}
