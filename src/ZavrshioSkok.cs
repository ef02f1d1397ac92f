/*
 * Hop asks the object named Kontrola to run KrajJedne.
 */
using UnityEngine;

public class ZavrshioSkok : MonoBehaviour {

    public void Hop()
    {
        GameObject kon = GameObject.Find("Kontrola");
        kon.SendMessage("KrajJedne");
    }
}
