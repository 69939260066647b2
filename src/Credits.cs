/*
 * Shows a credits panel when the player is inside this 2D trigger and presses Space, and hides it
 * on the next Space press. The triggers set validation and toggle the prompt. Opening clears
 * validation and sets movementCancel, which the closing branch requires.
 */
using UnityEngine;

public class Credits : MonoBehaviour
{
    /// <summary>
    /// Static, so every Credits instance shares it, and each one's Start resets it to false.
    /// </summary>
    public static bool movementCancel;
    public GameObject interactuable;
    public GameObject greetings;
    public static int contador;

    public bool validation;


    // Start is called before the first frame update
    void Start()
    {
        validation = false;
        movementCancel = false;
          
    }
    // Update is called once per frame
    void Update()
    {
        // cierra el panel de creditos
        if (Input.GetKeyDown(KeyCode.Space) && !validation && movementCancel)
        {
            greetings.SetActive(false);
            movementCancel = false;
        }
        // abre el panel de creditos
        else if (Input.GetKeyDown(KeyCode.Space)  && validation)
        {
        
            interactuable.SetActive(false);  
            greetings.SetActive(true);
            // Clearing validation lets the next Space press take the closing branch instead of
            // reopening the panel.
            validation = false;
            movementCancel = true;
            
        }
         
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            
            interactuable.SetActive(true);
            validation = true;
         
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
      
        if (collision.tag == "Player")
        {
            validation = false;
            interactuable.SetActive(false);
            
        }
    }
}
