using UnityEngine;
using UnityEngine.UI;

public class volumenControl : MonoBehaviour
{
    public Slider slider;
    public float sliderValor;

    public Image mute;
    // Start is called before the first frame update
    void Start()
    {
        //Se manda a buscar los datos del audio reproducido al llamar la escena, sube y baja el slider.
        //Límites van desde 0 a 1.
        slider.value = PlayerPrefs.GetFloat("volumenAudio", 1f);
        // sliderValor holds the squared value here only if assigning slider.value fired
        // cambioSlider through the slider's change event.
        AudioListener.volume = sliderValor;
        muteCheck();
    }

    public void cambioSlider(float valor)
    {
        //Al cambiar el valor en el slider se guarda en PlayerPrefs para el nuevo inicio del juego.
        float num = valor * valor;
        sliderValor = num;
        PlayerPrefs.SetFloat("volumenAudio", valor);
        AudioListener.volume = sliderValor;
        muteCheck();
    }

    public void muteCheck()
    {
        //Muestra el indicador de silencio cuando el audio está en 0%.
        if (sliderValor == 0)
        {
            mute.enabled = true;
        }
        else
        {
            mute.enabled = false;
        }
    }
}
