using UnityEngine;

/// <summary>
/// Keeps the menu camera inside the room's box bounds and hides the player while a menu is open.
/// </summary>
public class ControladorCamaraMenu : MonoBehaviour
{
    //Checa el objeto que se le asigne directamente
    public Transform jugadorEnMenu;
    //Este es el transform con el componente BoxCollider2D del rectángulo
    public Transform room;

    [Range(-15f, 15f)]
    public float minModx;
    [Range(-15f, 15f)]
    public float maxModx;

    [Range(-15f, 15f)]
    public float minMody;
    [Range(-15f, 15f)]
    public float maxMody;
    public GameObject jugador;

    bool openMenu;
    public static bool interactReader;

    public int days;
    // Start is called before the first frame update
    void Start()
    {
        openMenu = false;
        interactReader = false;
        days = PlayerPrefs.GetInt("Day", 1);
    }

    // Update is called once per frame
    void Update()
    {
        interactReader = Interactable.movementCancelation;
        openMenu = MenuTrigger.open;
        if (openMenu)
        {
            jugador.SetActive(false);
        }
        else if(!openMenu){
            jugador.SetActive(true);
        }

        //Obtiene los bounds del room en los ejes x e y
        float minHeight = room.GetComponent<BoxCollider2D>().bounds.min.y + minMody;
        float maxHeight = room.GetComponent<BoxCollider2D>().bounds.max.y + maxMody;

        float minWidth = room.GetComponent<BoxCollider2D>().bounds.min.x + minModx;
        float maxWidth = room.GetComponent<BoxCollider2D>().bounds.max.x + maxModx;

        // z is clamped between -10 and -10, so the camera always sits at z = -10 whatever the
        // player's z.
        Vector3 value = new Vector3(Mathf.Clamp(jugadorEnMenu.position.x, minWidth, maxWidth),
            Mathf.Clamp(jugadorEnMenu.position.y, minHeight, maxHeight),
            Mathf.Clamp(jugadorEnMenu.position.z, -10, -10));

        //Crea los bounds que va a seguir al jugador, la camara sigue al jugador la cámara se mueve con él
        transform.position = value;
    }
}
