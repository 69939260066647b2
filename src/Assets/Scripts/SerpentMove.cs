using UnityEngine;

public class SerpentMove : MonoBehaviour
{
    public Rigidbody2D rb;
    // Velocidades en unidades por minuto
    public int velocidadMovimientoX = -500;
    // Y es la misma por ambos lados, positiva es para que sea negativa después y baje, y negativa para que sea positiva después y suba
    public int velocidadMovimientoY1 = 750;
    public int velocidadMovimientoY2 = -750;

    // Booleano que va a decidir en que momento la serpiente cambia de dirección
    public bool cambio;
    public float speedIndex;

    // Start is called before the first frame update
    void Start()
    {
        speedIndex = Random.Range(0,4);
    }

    // Update is called once per frame
    void Update()
    {   
        // The random speed overwrites the inspector X value every frame.
        if(speedIndex == 0){
            velocidadMovimientoX = -300;
        }
        else if(speedIndex == 1){
            velocidadMovimientoX = -500;
        }
        else if(speedIndex == 2){
            velocidadMovimientoX = -600;
        }
        else if(speedIndex == 3){
            velocidadMovimientoX = -450;
        }

        //Si está quieta o no se ha tocado la barrera (cambio es true o false)
        if (!cambio)
        {   
            // Dividing by 60 turns units per minute into units per second: -500 gives about -8.3
            // and 750 gives 12.5.
            rb.velocity = new Vector2(velocidadMovimientoX, velocidadMovimientoY1) / 60;
        }

        //Al tocar la barrera se devuelve y sube
        //Lo cambia porque las velocidades positivas y negativas estan separadas
        if (cambio)
        {
            rb.velocity = new Vector2(velocidadMovimientoX, velocidadMovimientoY2) / 60;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
         // BarreraA switches to the Y2 velocity and BarreraB switches back, so the serpent moves
         // between the two barriers until it meets Barrera.
         if (collision.tag == "BarreraA")
        {
            //if the serpent collides with the barrera object set cambio var to true
            //Si la serpiente choca con el objeto barrera, setea la variable de cambio en true
            //Eso hace que se devuelva hacia arriba, no se va a destruir
            cambio = true;
        }

        //La segunda barrera es para que no salga el objeto de escena, si se borra antes que se devuelva se hace invisible
        if (collision.tag == "BarreraB")
        {
            //If the serpent collides with the barrera object set cambio var to false
            cambio = false;
        }

        //La barrera es para que si la serpiente no encontró nada se destruya a si misma
        if (collision.tag == "Barrera")
        {
           Destroy(gameObject);
        }
    }
}
