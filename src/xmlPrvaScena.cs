/*
 * Localizes two labels on the first scene and lets the Z key cycle through the listed languages.
 * PromeniJezik reads the language from the PlayerPrefs key "jezik" and picks the Thai or default
 * font and material. It then loads Lokalizacija/<language>, sets both texts and scales each label
 * by the first attribute of its entry, with Arabic shaping done last. Start runs it once, and
 * Update runs it again after each Z press stores the next name.
 */
using UnityEngine;
using System.Xml;
using System.Globalization;
using ArabicSupport;

public class xmlPrvaScena : MonoBehaviour {

	public Font Normalan;
	public Font thaiFont;
	public Material NormalanMat;
	public Material ThaiMat;
	public TextMesh TextMic;
	public TextMesh TextContinue;	
	private TextAsset aset;	
	/// <summary>
	/// Index into ImenaLok of the language last chosen with Z. It starts at 0 whatever language is
	/// stored, so the first press selects Francuski.
	/// </summary>
	private int brojPom;
	private string[] ImenaLok = new string[]  {"Engleski","Francuski", "Spanski", "Ruski", "Portugalski", "Nemacki", "Arapski", "Holandski", "Turski",
			"Danski", "Italijanski", "Vietnamski", "Malezijski",
			"Indonezanski", "Tajlandski", "Poljski", "Srpski", "Hrvatski", "Grcki"};

	#region Funkcije Samog Programa
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Z)){
			brojPom++;
			// After Grcki, the last of the 19 names, the index wraps back to Engleski.
			if(brojPom>ImenaLok.Length-1){
				brojPom=0;
			}
			PlayerPrefs.SetString("jezik",ImenaLok[brojPom]);
			PromeniJezik();
		}
	}
	#endregion
		
	#region Funkcije Lokalizacije
	
	void PromeniJezik(){
		string jezik= PlayerPrefs.GetString("jezik");
		Debug.Log("Jezik je "+ jezik);
		
        float Velicina=1f;
		float Velicina2=1f;
        Vector3 vec = new Vector3(1f,1f,1f);
		Vector3 vec2 = new Vector3(1f,1f,1f);
		if(jezik=="Tajlandski")
        {
			TextMic.font=thaiFont;
			TextMic.GetComponent<Renderer>().material = ThaiMat;
			TextContinue.font=thaiFont;
			TextContinue.GetComponent<Renderer>().material = ThaiMat;
		}
		else{
			TextMic.font=Normalan;
			TextMic.GetComponent<Renderer>().material = NormalanMat;
			TextContinue.font=Normalan;
			TextContinue.GetComponent<Renderer>().material = NormalanMat;
		}
        aset = Resources.Load("Lokalizacija/"+jezik) as TextAsset;
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(aset.ToString());
        XmlNode cvor = doc.FirstChild; 
		TextMic.text=cvor.ChildNodes[50].InnerText;
		TextContinue.text=cvor.ChildNodes[72].InnerText;
		// The first attribute of each entry is parsed as a uniform scale factor, for example "0.8"
		// gives localScale (0.8, 0.8, 0.8); the files use a dot whatever the device's locale.
		Velicina=float.Parse(cvor.ChildNodes[72].Attributes[0].Value, CultureInfo.InvariantCulture);
		Velicina2=float.Parse(cvor.ChildNodes[50].Attributes[0].Value, CultureInfo.InvariantCulture);
		vec.x = Velicina;
		vec.y = Velicina;
		vec.z = Velicina;
		vec2.x = Velicina2;
		vec2.y = Velicina2;
		vec2.z = Velicina2;
		TextMic.transform.localScale = vec2;
		TextContinue.transform.localScale = vec;
		// Shaping runs after the texts and scales are set, because it rewrites the text just
		// assigned.
		if(jezik=="Arapski"){
			SrediArapski();
		}
	}
	#endregion
	#region Funkcije za Unity
	// Use this for initialization
	void Start () {
		PromeniJezik();
	}
	#endregion

    public void SrediArapski()
    {
        TextMic.text = ArabicFixer.Fix(TextMic.text);
		TextContinue.text = ArabicFixer.Fix(TextContinue.text);		

    }
	
}
