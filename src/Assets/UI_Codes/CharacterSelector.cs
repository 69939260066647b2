using UnityEngine;

public class CharacterSelector : MonoBehaviour
{

    public static int indicator;

    /// <summary>
    /// The codes are 1 survivor, 2 monk and 3 scavenger. DeleteData removes this key.
    /// </summary>
    public void survivorPick()
    {
        //El tipo de personaje se guarda en PlayerPrefs con un valor entero
        PlayerPrefs.SetInt("Player", 1);
    }

    public void monkPick()
    {
        PlayerPrefs.SetInt("Player", 2);
    }
    public void scavengerPick()
    {
        PlayerPrefs.SetInt("Player", 3);
    }
}
