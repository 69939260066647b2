/*
 * Resets saved progress by deleting a fixed list of PlayerPrefs keys, then loads the next scene in
 * build order. Keys not on the list, such as Start or the resolution keys, are kept.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DeleteData : MonoBehaviour
{
    /// <summary>
    /// Static, so the next scene can read it; the Start of every instance sets it back to false.
    /// </summary>
    public static bool Borrar;
    public void BorrarDatos()
    {
        //Se limpian los datos de PlayerPrefs exceptuando el volumen
        PlayerPrefs.DeleteKey("highScore");
        PlayerPrefs.DeleteKey("Event");
        PlayerPrefs.DeleteKey("MHLoss");
        PlayerPrefs.DeleteKey("BHLoss");
        PlayerPrefs.DeleteKey("NWLoss");
        PlayerPrefs.DeleteKey("Player");
        PlayerPrefs.DeleteKey("NSLoss");
        PlayerPrefs.DeleteKey("wCont");
        PlayerPrefs.DeleteKey("Day");
        PlayerPrefs.DeleteKey("Coins");
        Borrar = true;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
    public void OnlyThisTime()
    {
        // NewSessionGame reads this key; a value of 1 makes it show its second panel instead of
        // the first.
        PlayerPrefs.SetInt("Start", 1);
    }
    public void Start()
    {
        Borrar = false;
    }
}
