/*
 * Controls a flies effect. On enable it starts looping sound 14 through ZvuciSve, sets the alpha
 * of the stroke material's _TintColor to 0.4 and resets the particle emission. SmanjiStroku starts
 * a fade that Update runs until the material is transparent. SmanjiMuve stops new particles and
 * stops the sound five seconds later, after the particles have died out.
 */
using UnityEngine;
using System.Collections;

public class Muve : MonoBehaviour {

	public Material stroka;

	private bool smanji;

	private float brojac;

	public float vreme=2f;

	public ParticleSystem muve;

	void OnEnable()
	{
		smanji=false;

		GameObject.Find("ZvuciSve").SendMessage("PustiLoop",14);

		Color trenutnaBoja=stroka.GetColor("_TintColor");
		stroka.SetColor("_TintColor", new Color(trenutnaBoja.r, trenutnaBoja.g, trenutnaBoja.b, 0.4f));

		brojac=0;
		muve.emissionRate=2;
		muve.startLifetime=5;
	}

	public void UgasiMuve()
	{
		smanji=false;
		gameObject.SetActive(false);

	}

	IEnumerator Ugasi()
	{
		yield return new WaitForSeconds(vreme);
		gameObject.SetActive(false);		
	}


	void OnDisable()
	{
		if(GameObject.Find("ZvuciSve")!=null)
		{
			GameObject.Find("ZvuciSve").SendMessage("ZaustaviLoop",14);
		}
	}

	void Update()
	{
		if(smanji)
		{
			// At one third per second, brojac reaches 1 after about three seconds. Because each
			// frame lerps from the already faded colour, the fade speeds up toward the end.
			brojac+=Time.deltaTime/3;
			if(brojac<=1 && brojac>0)
			{
				Color trenutnaBoja=stroka.GetColor("_TintColor");

		stroka.SetColor("_TintColor",Color.Lerp(stroka.GetColor("_TintColor"),new Color(trenutnaBoja.r, trenutnaBoja.g, trenutnaBoja.b, 0),brojac));
			}
			else{
		smanji=false;
		}

		}
	}

	public void StaniSmanjiStroku()
	{
		smanji=false;
	}
	public void SmanjiStroku()
	{
			brojac=0;
			smanji=true;
	}

	public void SmanjiMuve()
	{
		// A lifetime of 0 also affects only particles emitted from now on; particles already alive
		// keep the five-second lifetime set in OnEnable.
		muve.emissionRate=0;
		muve.startLifetime=0;
		StartCoroutine("daliihimamuve");
	}

	IEnumerator daliihimamuve()
	{
		yield return new WaitForSeconds(5);
		GameObject.Find("ZvuciSve").SendMessage("ZaustaviLoop",14);
	}
}
