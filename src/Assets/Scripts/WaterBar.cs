/*
 * Drives a UI slider as a water gauge: maximoAgua sets the maximum and fills the bar, and
 * actualizarBarra moves the current value.
 */
using UnityEngine;
using UnityEngine.UI;

public class WaterBar : MonoBehaviour
{
    public Slider slider;

    public void maximoAgua(int water)
    {
        slider.maxValue = water;
        slider.value = water;
    }

    public void actualizarBarra(int water)
    {
        slider.value = water;
    }
}
