/*
 * Shows a dialogue panel when the player is inside this trigger and releases Space, and hides it
 * on the next Space press. The static stop flag stays raised while the panel is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interacciones : MonoBehaviour
{

    public GameObject interactText, interaction;

    public bool interactable, continuar;
    public static bool stop;

    void Start()
    {
       interaction.SetActive(false);
       interactText.SetActive(false);

        interactable = false;
        continuar = false;
        stop = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Opening uses key up and closing uses key down, so the press that opens the panel cannot
        // also close it in the same frame.
        if (Input.GetKeyUp(KeyCode.Space) && interactable)
        {
            interaction.SetActive(true);
            interactText.SetActive(false);
            interactable = false;
            stop = true;
        }

        // Also runs whenever the player is out of range, where it only hides the panel and clears
        // stop.
        if (Input.GetKeyDown(KeyCode.Space) && !interactable)
        {
            interaction.SetActive(false);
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
