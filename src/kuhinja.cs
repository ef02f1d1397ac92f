/*
 * While enabled, sets KontrolaMacke.Kuhinja and, once the tutorijal key exists in PlayerPrefs,
 * shows the slotovi objects; disabling hides them all.
 */
using UnityEngine;

public class kuhinja : MonoBehaviour {

	public GameObject[] slotovi;

    public GameObject inAppDugme;

    void OnEnable()
    {
        KontrolaMacke.Kuhinja = true;

        if(PlayerPrefs.HasKey("tutorijal"))
        {
            for (int i = 0; i < slotovi.Length; i++)
             {
                 slotovi[i].SetActive(true);
             }
        }
        

        // inAppDugme shows only when tutorijal is stored and KupljenInApp is not.
        if (PlayerPrefs.HasKey("tutorijal") && !PlayerPrefs.HasKey("KupljenInApp"))
        {
            inAppDugme.SetActive(true);
        }
        else
        {
            inAppDugme.SetActive(false);
        }
    }

    void OnDisable()
    {
		 for(int i = 0;i < slotovi.Length;i++)
         {
             slotovi[i].SetActive(false);
         }

         KontrolaMacke.Kuhinja = false;
    }

}
