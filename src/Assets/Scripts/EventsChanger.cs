/*
 * Moves the saved Event stage forward by one step when ControladorDeCamara.maxScore reaches that
 * stage's threshold.
 */
using UnityEngine;

public class EventsChanger : MonoBehaviour
{
    // Start is called before the first frame update
    int eventBase;
    void Start()
    {
        // Read only once, and change() compares against this copy. Repeated calls in one scene
        // therefore keep writing the same next stage. Example: stage 2 with maxScore 300 becomes
        // 3, not 4.
        eventBase = PlayerPrefs.GetInt("Event",1);
        Debug.Log(eventBase);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void change(){
        Debug.Log(ControladorDeCamara.maxScore);
        if(ControladorDeCamara.maxScore > 0 && eventBase == 1){
            PlayerPrefs.SetInt("Event",2);
        }
        else if(ControladorDeCamara.maxScore >= 100 && eventBase == 2){
            PlayerPrefs.SetInt("Event",3);
        }
        else if(ControladorDeCamara.maxScore >= 250 && eventBase == 3){
            PlayerPrefs.SetInt("Event",4);
        }
        else if(ControladorDeCamara.maxScore >= 500 && eventBase == 4){
            PlayerPrefs.SetInt("Event",5);
        }
        else if(ControladorDeCamara.maxScore >= 700 && eventBase == 5){
            PlayerPrefs.SetInt("Event",6);
        }
    }
}
