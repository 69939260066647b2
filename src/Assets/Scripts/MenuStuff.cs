/*
 * Shows an interact prompt while the Player is inside this trigger. Releasing Space opens the
 * interaction panel, and the next Space press closes it and shows the irAlMenu object.
 */
using UnityEngine;

public class MenuStuff : MonoBehaviour
{
    public GameObject interactText;
    public GameObject interaction;
    public GameObject irAlMenu;
    public bool interactable;
    public bool continuar;

    void Start()
    {
        interaction.SetActive(false);
        interactText.SetActive(false);
        interactable = false;
        continuar = false;
    }

    void Update()
    {
        // This uses the key release, so the GetKey check below cannot also pass in the same frame
        // and close the panel at once.
        if (Input.GetKeyUp(KeyCode.Space) && interactable)
        {
            interaction.SetActive(true);
            interactText.SetActive(false);
            interactable = false;
            continuar = true;
        }
        if (Input.GetKey(KeyCode.Space) && continuar)
        {
            interaction.SetActive(false);
            irAlMenu.SetActive(true);
            continuar = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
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
