using UnityEngine;

public class Scrolling : MonoBehaviour
{

    private float length, startpos;

    public GameObject cam;
    
    public float parallaxEffect;
    // Start is called before the first frame update
    void Start()
    {
        startpos = transform.position.x;
        // Needs a SpriteRenderer on the same object; length is its world width.
        length = GetComponent<SpriteRenderer>().bounds.size.x;
    }

    //Lo llama Unity cada cierto tiempo, no depende de la velocidad del cpu como el update
    void FixedUpdate()
    {
        //Se encarga de hacer el movimiento parallax en el fondo, el bg normal se mueve mucho mas rapido que el parallax
        //Y eso genera una profundidad dentro del juego, que se suaviza
        float dist = (cam.transform.position.x * (1f - parallaxEffect));
        // A parallaxEffect of 1 moves the layer with the camera, and 0 leaves it fixed in the
        // world.
        float draw = (cam.transform.position.x * parallaxEffect);

        transform.position = new Vector3(startpos + draw, transform.position.y, transform.position.z);

        //Permite que el bg se repita hasta el infinito
        if(dist> startpos + length){
            startpos += length;
        }
        else if(dist < startpos - length){
            startpos -= length;
        }
    }
}
