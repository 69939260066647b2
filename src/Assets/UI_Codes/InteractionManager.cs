using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InteractionManager : MonoBehaviour
{
    //Caja de dialogo con el nombre de quien habla y su oracion
    public GameObject cajaDeDialogo;
    public Text nombreText;
    public Text dialogoText;
    //Boton que sigue con la siguiente oracion
    public Button continuar;
    //Detiene el movimiento del jugador mientras el dialogo esta abierto
    public static bool stopMovement;

    /// <summary>
    /// Sentences still to show for the current dialogue.
    /// </summary>
    private Queue<string> oraciones = new Queue<string>();

    void Start()
    {
        stopMovement = false;
        cajaDeDialogo.SetActive(false);
    }

    //Lo llama Interactable con el dialogo actual del NPC
    public void comenzarDialogo(Dialogos dialogo)
    {
        stopMovement = true;
        cajaDeDialogo.SetActive(true);
        // Gives the button focus so it can be pressed without the mouse.
        continuar.Select();
        nombreText.text = dialogo.nombre;
        // Drops any sentences left over from a dialogue that was replaced before it finished.
        oraciones.Clear();
        foreach (string oracion in dialogo.sentences)
        {
            oraciones.Enqueue(oracion);
        }
        siguienteOracion();
    }

    //Muestra la siguiente oracion y cierra la caja despues de la ultima
    public void siguienteOracion()
    {
        // The call after the last sentence closes the box. A Dialogos with no sentences closes it
        // on the first call and releases movement at once.
        if (oraciones.Count == 0)
        {
            terminarDialogo();
            return;
        }
        dialogoText.text = oraciones.Dequeue();
    }

    void terminarDialogo()
    {
        cajaDeDialogo.SetActive(false);
        stopMovement = false;
    }
}
