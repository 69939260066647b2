/*
 * When this component starts, it shows the best distance stored in PlayerPrefs. Unless
 * DeleteData.Borrar is set, it first stores the camera controller's maxScore as the new best if it
 * is higher; with the flag set, it skips saving and clears the flag.
 */
using UnityEngine;
using UnityEngine.UI;


public class Highscore : MonoBehaviour
{
    public Text ScoreText;
    public float score;
    public RunnerRecord[] records;
    public bool comprobacion;
    // Start is called before the first frame update
    void Start()
    {
        comprobacion = DeleteData.Borrar;
        if (comprobacion == false)
        {
            score = ControladorDeCamara.maxScore;

            // For example, a maxScore of 120.5 against a stored 100 saves 120.5 and displays
            // "120.50".
            if (score > PlayerPrefs.GetFloat("highScore", 0f))
            {
                PlayerPrefs.SetFloat("highScore", score);
            }

            ScoreText.text = "Tu máximo record\ncorriendo en las dunas es de \n" + PlayerPrefs.GetFloat("highScore", 0.00f).ToString("0.00") + " metros.";
        }

        if(comprobacion == true)
        {
            score = 0;
            ScoreText.text = "Tu máximo record\ncorriendo en las dunas es de \n" + PlayerPrefs.GetFloat("highScore", 0.00f).ToString("0.00") + " metros.";
            DeleteData.Borrar = false;
        }
    }

}
