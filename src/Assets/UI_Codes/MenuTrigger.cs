/*
 * Toggles a pause interface with Escape and publishes its state in the static open flag, which
 * ControladorCamaraMenu reads to hide the player.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuTrigger : MonoBehaviour
{
    public GameObject interfaz;
    public GameObject extraInterface1;
    public GameObject extraInterface2;
    public GameObject extraInterface3;
    public GameObject extraInterface4;
    public Button resumeButton;
    public static bool open;

    void Start()
    {
        open = false;
    }

    void Update()
    {
        //Abre el menú con Escape si no se están viendo los records
        if (Input.GetKeyDown(KeyCode.Escape) && !open && !InteractRecords.stop)
        {
            interfaz.SetActive(true);
            resumeButton.Select();
            open = true;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && open)
        {
            // Closing also hides the four extra panels, so reopening always starts from the main
            // interface.
            interfaz.SetActive(false);
            extraInterface1.SetActive(false);
            extraInterface2.SetActive(false);
            extraInterface3.SetActive(false);
            extraInterface4.SetActive(false);
            open = false;
        }
    }

    public void openCloseViewer()
    {
        // Clears only the flag and does not hide any panel.
        open = false;
    }
}
