using UnityEngine;
using UnityEngine.SceneManagement;

public class VolverAlMenu : MonoBehaviour
{
    public void voverAlMenu() //vuelve al menu desde la tienda
    {
        // Goes back one build index, so the menu must sit directly before this scene.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
    }
}
