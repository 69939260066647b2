using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroVIdeo : MonoBehaviour
{
    //Este script es por si se llega a omitir la intro del juego al inicio de la run para acceder al menú
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Si se tocan las teclas el video se va en automático
        if(Input.GetKeyDown(KeyCode.Space))
        {
            // Leaving the intro relies on the menu being the next scene in build order.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        
    }
}
