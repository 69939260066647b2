using UnityEngine;

public class VolverAlMenu : MonoBehaviour
{
    public void voverAlMenu() //vuelve al menu desde la tienda
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex - 1);
    }
}
