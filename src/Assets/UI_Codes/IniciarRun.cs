/*
 * Button handler that loads the next scene in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IniciarRun : MonoBehaviour
{
    public void comenzarRun()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
