/*
 * Lets a menu pick one of five preset resolutions by index, shows it as text, and applies and
 * saves it. The fullscreen toggle is saved separately under Pantalla, where 0 means fullscreen and
 * 1 means windowed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Resoluciones : MonoBehaviour
{
     public Text resolutionText;

    int ancho;
    int largo;
    public int nuevaResolucion = 1;
    
    bool pantallaCompleta;

    /// <summary>
    /// Only moves the index; resoluciones() must run afterwards to clamp it and refresh ancho,
    /// largo and the text.
    /// </summary>
    public void siguienteResolucion()
    {
        nuevaResolucion += 1;
    }

    //Advertencia: No borrar el cóigo o no se actualiza el texto.
    void Start()
    {
        // Takes the Pantalla setting but not the saved size, so the size shown first is the one
        // for the index's initial value.
        pantallaCompleta = PlayerPrefs.GetInt("Pantalla", 1) == 0;
        resoluciones();
    }

    public void anteriorResolucion()
    {
        nuevaResolucion -= 1;
    }

    public void aplicarCambios()
    {
        // Uses the ancho and largo from the last resoluciones() call.
        Screen.SetResolution(ancho, largo, pantallaCompleta);
        PlayerPrefs.SetInt("Ancho", ancho);
        PlayerPrefs.SetInt("Largo", largo);
    }

    public void pantallaCompletaFuncion()
    {
        if (!pantallaCompleta)
        {
            pantallaCompleta = true;
            PlayerPrefs.SetInt("Pantalla", 0);
        }
        else if (pantallaCompleta)
        {
            pantallaCompleta = false;
            PlayerPrefs.SetInt("Pantalla", 1);
        }

    }


    public void resoluciones()
    {
        // Example: an index of 5 after siguienteResolucion clamps to 4, giving 2560 x 1440; an
        // index of -1 clamps to 0, giving 1024 x 576.
        nuevaResolucion = Mathf.Clamp(nuevaResolucion, 0, 4);
        switch (nuevaResolucion)
        {
            case 0:
                ancho = 1024;
                largo = 576; break;
            case 1:
                ancho = 1280;
                largo = 720; break;
            case 2:
                ancho = 1600;
                largo = 900; break;
            case 3:
                ancho = 1920;
                largo = 1200; break;
            case 4:
                ancho = 2560;
                largo = 1440; break;
            


        }

        resolutionText.text = ancho.ToString() + " x " + largo.ToString();
      }
}
