/*
 * Localizes a fixed set of TextMesh labels when the object wakes, using the language name stored
 * under the PlayerPrefs key "jezik". PromeniJezik first gives every label either the Thai font and
 * material or the default pair. It then loads LokIksOksMasterMind/<language> from Resources and
 * copies entries, chosen by position, from the children of the document's first node. When the
 * language is Arapski, it finally reshapes the text through ArabicFixer.
 */
using UnityEngine;
using System.Xml;
using ArabicSupport;
public class IksOksXML : MonoBehaviour {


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
		string datoteka = PlayerPrefs.GetString("jezik");
		aset = Resources.Load("LokIksOksMasterMind/"+datoteka ) as TextAsset;
		
        XmlDocument doc = new XmlDocument();
       
		doc.LoadXml(aset.ToString());
		
		XmlNode cvor = doc.FirstChild;
		
		Tekstovi[0].text=cvor.ChildNodes[103].InnerText;
		Tekstovi[1].text=cvor.ChildNodes[104].InnerText;
		Tekstovi[2].text=cvor.ChildNodes[105].InnerText;
		Tekstovi[3].text=cvor.ChildNodes[106].InnerText;
		Tekstovi[4].text=cvor.ChildNodes[107].InnerText;
		// Labels 5 and 7 repeat the entries of labels 4 and 6; both this block and SrediArapski
		// need at least nine labels.
		Tekstovi[5].text=cvor.ChildNodes[107].InnerText;
		Tekstovi[6].text=cvor.ChildNodes[108].InnerText;
		Tekstovi[7].text=cvor.ChildNodes[108].InnerText;
		Tekstovi[8].text=cvor.ChildNodes[109].InnerText;
		
		if(PlayerPrefs.GetString("jezik")=="Arapski"){
			SrediArapski();
		}
	}
	#endregion
	
	
	public void SrediArapski()
    {
		for(int i=0;i<9;i++){
			Tekstovi[i].text = ArabicFixer.Fix(Tekstovi[i].text);	
		}
	}
}
