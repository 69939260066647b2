/*
 * When the player is inside this trigger and presses Space, it opens a records panel and focuses
 * one of two buttons. It also raises the static stop flag, which Interactable and MenuTrigger read
 * to block movement and the pause menu until stopEnd clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using UnityEngine.SceneManagement;

public class InteractRecords : MonoBehaviour
{
    /// <summary>
    /// Page index that nxt and prev change without bounds; only the value 1 focuses move, and any
    /// other value focuses back.
    /// </summary>
    public int refer = 1;

    public GameObject interactText, interaction;

    public bool interactable, continuar;
    public static bool stop;

    public Button move, back;
    public GameObject cross;

    // Start is called before the first frame update
    void Start()
    {
       interaction.SetActive(false);
       interactText.SetActive(false);

        interactable = false;
        continuar = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space) && interactable)
        {
            interaction.SetActive(true);
            interactText.SetActive(false);
            // Cleared so that pressing Space again does not reopen the panel until the player
            // leaves the trigger and enters it again.
            interactable = false;
            if(refer == 1){
                move.Select();
            }else{
                back.Select();
            }
            stop = true;
        }
    }

    public void stopEnd(){
        stop = false;
    }

    public void nxt(){
        refer += 1;
    }

    public void prev(){
        refer -= 1;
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
       if(collision.tag == "Player")
        {
            interactText.SetActive(false);
            interactable = false;
        }
    }
}
