using UnityEngine;

public class Water : MonoBehaviour
{ 

    // Asignar el el prefab Water a este objeto junto con este script Water (linea de codigo arriba)
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        //En caso de que el jugador toque el objeto se destruye
            if(collision.tag == "Player")
            {
                Destroy(gameObject);
            }
    }
}
