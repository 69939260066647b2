using UnityEngine;

public class automaticSize : MonoBehaviour
{
    private int ancho;
    private int largo;
    private int verificacion;
    private bool pantallaCompleta;
    // Start is called before the first frame update
    void Start()
    {
        //Manda todas las resoluciones y si la ventana es completa o no
        ancho = PlayerPrefs.GetInt("Ancho", 1280);
        largo = PlayerPrefs.GetInt("Largo", 720);
        verificacion = PlayerPrefs.GetInt("Pantalla", 1);
        // Any stored value other than 1 selects full screen. With no saved data, the game opens a
        // 1280 by 720 window.
        if (verificacion == 1)
        {
            pantallaCompleta = false;
        }
        else
        {
            pantallaCompleta = true;
        }

        Screen.SetResolution(ancho, largo, pantallaCompleta);
              
    }
}
