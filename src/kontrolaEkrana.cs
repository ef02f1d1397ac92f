/*
 * Switches between the screens in ekrani. UpaliEkran(n) hides each screen and then shows ekrani[n
 * - 1], or ekrani[3] while izIgrica is set.
 */
using UnityEngine;

public class kontrolaEkrana : MonoBehaviour
{
    public static bool izIgrica;
    public GameObject[] ekrani;

    public GameObject odgledaoVideo;

    public void UpaliEkran(int arg)
    {
        Debug.Log("Da li se vracam iz MINI IGRICA " + izIgrica);

        for(int i = 0;i < ekrani.Length;i++)
        {
			ekrani[i].SetActive(false);
        }

        if (izIgrica)
        {
            KontrolaMacke.paliMiniGamesizLevoMenija = true;
            ekrani[3].SetActive(true);
        }
        else 
        {
            ekrani[arg - 1].SetActive(true);
        }

        // izIgrica is one-shot, so the next call follows arg again.
        izIgrica = false;

    }

    public void UpaliOdgledaoVideo()
    {
        odgledaoVideo.SetActive(true);
    }
}
