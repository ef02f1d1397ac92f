/*
 * Localizes eight TextMesh labels when the object wakes, using the language stored under the
 * PlayerPrefs key "jezik". PromeniJezik gives every label the Thai font and material or the
 * default pair. It then loads MiniGames/<language>Interfejs from Resources and copies entries,
 * picked by position, from the children of the document's first node. For Arapski, it finally
 * reshapes every label through ArabicFixer.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;
public class XMLJump : MonoBehaviour {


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
	
	public void PromeniJezik(){
				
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
		string datoteka = PlayerPrefs.GetString("jezik")+"Interfejs";
		aset = Resources.Load("MiniGames/"+datoteka ) as TextAsset;
		
        XmlDocument doc = new XmlDocument();
       
		doc.LoadXml(aset.ToString());
		
		XmlNode cvor = doc.FirstChild;
		
		// Entries are taken out of order, so label i does not match child i. At least eight labels
		// are needed, and any extra labels keep their text but still get the font and, for
		// Arapski, the shaping.
		Tekstovi[0].text=cvor.ChildNodes[39].InnerText;
		Tekstovi[1].text=cvor.ChildNodes[35].InnerText;
		Tekstovi[2].text=cvor.ChildNodes[36].InnerText;
		Tekstovi[3].text=cvor.ChildNodes[37].InnerText;
		Tekstovi[4].text=cvor.ChildNodes[61].InnerText;
		Tekstovi[5].text=cvor.ChildNodes[96].InnerText;
		Tekstovi[6].text=cvor.ChildNodes[97].InnerText;
		Tekstovi[7].text=cvor.ChildNodes[98].InnerText;

		if(PlayerPrefs.GetString("jezik")=="Arapski"){
			SrediArapski();
		}
	}
	#endregion
	
	
	public void SrediArapski()
    {
		for(int i=0;i<Tekstovi.Length;i++){
			Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);	
		}
	}
}
