using UnityEngine;
using UnityEngine.Video;

public class IntroCommand : MonoBehaviour
{
   //Script para la intro, configuración para primera vez que se juega
    public GameObject coins;
    public GameObject omitir;
    public GameObject video;
    public GameObject game;

    int reference;
    /// <summary>
    /// Intro length in seconds; duration() adds one per second until conteo reaches it.
    /// </summary>
    float limit =27;
    float conteo;

    bool videoplay;

    // Start is called before the first frame update
    void Start()
    {
        videoplay = false;
        reference = PlayerPrefs.GetInt("Day",1);

        //si es el día 1 activa los objetos del intro y activa el ontinuar el intro
        if(reference == 1){
            videoplay = true;
            game.SetActive(false);
            coins.SetActive(false);
            omitir.SetActive(true);
            video.SetActive(true);
            // Starts the countdown; after about 27 one-second calls the game objects replace the
            // intro.
            duration();
        }
    }

    // Update is called once per frame
    void Update()
    {
        //si es el día 1, el video se está reproduciendo y se presiona space, se omite la intro
        if(reference == 1){
            if(videoplay){
                // Skipping swaps the objects but leaves videoplay and the countdown running, so
                // duration() later repeats the same swap.
                if(Input.GetKeyDown(KeyCode.Space)){
                    coins.SetActive(true);
                    omitir.SetActive(false);
                    video.SetActive(false);
                    game.SetActive(true);
                }
            }
        }
        
    }

    void duration(){
        //en caso de que no se cumpla el tiempo del video, se repite el luego de 1 segundo
        if(conteo < limit){
            conteo += 1;
            // Invoke finds the method by name, so renaming duration stops the countdown.
            Invoke("duration",1);
        }else
        {
            coins.SetActive(true);
            omitir.SetActive(false);
            video.SetActive(false);
            game.SetActive(true);
            videoplay =false;
        }
    }
}
