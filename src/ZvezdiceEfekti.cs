/*
 * Each enable caps the particle system at 100 particles. After 0.6 s, Update lowers the cap by 3
 * per frame and deactivates the object once the cap is no longer positive, for example 100, 97, …,
 * 1, -2. OnDisable clears the flag so the next enable starts full.
 */
using UnityEngine;
using System.Collections;

public class ZvezdiceEfekti : MonoBehaviour {

    private bool smanji;
    void OnEnable()
    {
        GetComponent<ParticleSystem>().maxParticles = 100;
        StartCoroutine("SmanjiPartikle");
    }

    void OnDisable()
    {
        smanji = false;
    }
    

    IEnumerator SmanjiPartikle()
    {
        yield return new WaitForSeconds(0.6f);
        smanji = true;
    }
    // Update is called once per frame
	void Update () {
        if (smanji)
        {
            if (GetComponent<ParticleSystem>().maxParticles > 0)
            {
                GetComponent<ParticleSystem>().maxParticles -= 3;
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
	}
}
