using UnityEngine;
using UnityEngine.SceneManagement;

public class Default : MonoBehaviour
{
    int ancho;
    int largo;
    bool fscreen;
    int verification;
    
    // Start is called before the first frame update
    void Start()
    {
        //Setear valores por primera vez, si no hay datos guardados pone la resolución predeterminada
        ancho = PlayerPrefs.GetInt("Ancho",1280);
        largo = PlayerPrefs.GetInt("Largo",720);
        verification = PlayerPrefs.GetInt("Pantalla",1);

        // A stored 1 means windowed and 0 full screen; any other value leaves fscreen false, so
        // the game also starts windowed.
        if (verification == 1)
        {
            fscreen = false;
        }
        if (verification == 0)
        {
            fscreen = true;
        }
        Screen.SetResolution(ancho, largo, fscreen);
    }
}
