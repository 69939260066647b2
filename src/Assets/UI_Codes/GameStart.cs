using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Two-step prompt for starting a run while the player stands at the trigger.
/// </summary>
public class GameStart : MonoBehaviour
{
    //Este script es para Saguaro, nos sirve para cambiar el día

    public GameObject interactText, interaction, comenzarLaRun;

    //Se quiere interactuar y se puede continuar comentarios
    public bool interactable, continuar;

    public Button gameButton;

    public static bool stop;
    void Start()
    {
        //Al principio toodo está desactivado hasta que se cumplen las condiciones de colocarse frente al objeto
        interaction.SetActive(false);
        interactText.SetActive(false);

        interactable = false;
        continuar = false;
        stop = false;
    }

    // Update is called once per frame
    void Update()
    {
        //Detecta si se toco la tecla de Barra espaciadora
        if (Input.GetKeyUp(KeyCode.Space) && interactable)
        {
            interaction.SetActive(true);
            interactText.SetActive(false);
            interactable = false;
            continuar = true;
            // Static, so other scripts can read it while the dialogue is open. It clears when the
            // run panel appears.
            stop = true;
        }
        //Si se mantiene la tecla presionada un poco sigue diciendo comentarios
        if (Input.GetKey(KeyCode.Space) && continuar)
        {
            interaction.SetActive(false);
            comenzarLaRun.SetActive(true);
            gameButton.Select();
            continuar = false;
            stop = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            interactText.SetActive(true);
            interactable = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            interactText.SetActive(false);
            interactable = false;
        }
    }
}
