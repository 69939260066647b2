/*
 * Moves the menu-scene player from the raw Horizontal and Vertical axes and picks an animation
 * state from the input direction. Space loads the next scene in build order, but only while the
 * player is inside an "Interaccion" trigger. Movement is frozen while the static
 * ControladorCamaraMenu.interactReader flag is true. Standing in an "NPC" trigger lowers the
 * sprite's sorting order so it draws behind.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class JugadorEnMenu : MonoBehaviour
{
    public float speed = 10f;
    public bool play;
    public Rigidbody2D rb;
    private bool movementConfirmer;
    private float xMov;
    private float yMov;
    private Animator anim;
    public SpriteRenderer spR;

    void Start()
    {
        anim = GetComponent<Animator>();
        play = false;
        rb = GetComponent<Rigidbody2D>();
        movementConfirmer = true;
    }

    // Update is called once per frame
    void Update()
    {
        // This is read again every frame with no local latch, so the freeze follows the other
        // script's flag directly.
        movementConfirmer = ControladorCamaraMenu.interactReader;
        xMov = Input.GetAxisRaw("Horizontal");
        yMov = Input.GetAxisRaw("Vertical");

        if (!movementConfirmer)
        {
            rb.velocity = new Vector2(xMov * speed, yMov *speed);
        }
        else
        {
            rb.velocity = new Vector2(xMov * 0, yMov * 0);
        }


        // The vertical checks run after the horizontal ones and overwrite them, so a diagonal such
        // as up-left ends on state 2, not 4.
        if (xMov < 0) // izq
        {
            anim.SetInteger("State", 4);
        }
        else if (xMov > 0) //derecha
        {
            anim.SetInteger("State", 3);
        }

        if (yMov > 0) //arriba
        {
            anim.SetInteger("State", 2);
        }
        else if (yMov < 0) //abajo
        {
            anim.SetInteger("State", 1);
        }

        if (yMov == 0 && xMov == 0) //idle
        {
            anim.SetInteger("State", 5);
        }

        // play is true only between entering and leaving an Interaccion trigger.
        if (Input.GetKeyDown(KeyCode.Space) && play == true)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Interaccion")
        {
            play = true;
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if(collision.tag == "NPC")
        {
            spR.sortingOrder = 0;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.tag == "NPC")
        {
            spR.sortingOrder = 2;
        }

        if (collision.tag == "Interaccion")
        {
            play = false;
        }
    }
}
