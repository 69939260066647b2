using UnityEngine;

[System.Serializable]
public class Dialogos
{
    //Esta clase es para que dentro del escript Interactable pueda dar el nombre de quién hay en pantalla y sus dialogos de manera independiente
    public string nombre;

    [TextArea(3, 10)]
    public string[] sentences;
}
/// <summary>
/// Each Space press inside the trigger starts the next Dialogos entry, going back to the first
/// after the last.
/// </summary>
public class Interactable : MonoBehaviour
{
    //Llama al nombre y dialogo de la clase dialogo
    public Dialogos[] dialogo;
    //Checa dentro o fuera del area del objeto interactuable
    public bool validation;
    //Cancela el movimiento del jugador
    public static bool movementCancelation;
    //Panel de interacción
    public GameObject interactuable;
    public static int contador;
    //Este proviene de ShopItem que te dice si se está comprando o no
    public bool sale;
    //Se manda llamar InteractRecords que te dice si se están viendo los records
    public bool stats;
    public bool greets;
    public bool interaction;
    public int indx;
    void Start()
    {
        indx = 0;
        validation = false;
        movementCancelation = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Wraps before TriggerDialogue reads dialogo[indx], because TriggerDialogue moves indx
        // past the end after playing the last entry.
        if(indx > dialogo.Length - 1){
            indx = 0;
        }

        interaction = InteractionManager.stopMovement;
        sale = ShopItem.buying;
        stats = InteractRecords.stop;
        greets = Credits.movementCancel;

        if (Input.GetKeyDown(KeyCode.Space) && validation)
        {
            // validation is cleared, so further presses do nothing until the player leaves the
            // trigger and enters it again.
            interactuable.SetActive(false);
            validation = false;
            TriggerDialogue();
            movementCancelation = true;
        }

        //Si el panel está activo entonces cancela el movimiento
        if(sale || interaction || stats || greets){
            movementCancelation = true;
        }else if(!sale && !interaction && !stats && !greets){
            movementCancelation = false;
        }
    }

    //Método que conecta con InteractionManager
     public void TriggerDialogue()
    {
        //Encuentra el Object de InteractionManager y llamamos a su método comenzarDialogo con el dialogo actual
        FindObjectOfType<InteractionManager>().comenzarDialogo(dialogo[indx]);
        indx += 1;
    }

    //Este método permite detectar si se está en rango de interacción para mostrar al jugador los mensajes.
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            interactuable.SetActive(true);
            validation = true;
        }
    }

    //Este método checa si el jugador ya no está en rango de interacción para mostrar al jugador los mensajes
    private void OnTriggerExit2D(Collider2D collision)
    {
            if(collision.tag == "Player"){
               validation = false;
               interactuable.SetActive(false);
           }   
    }
}
