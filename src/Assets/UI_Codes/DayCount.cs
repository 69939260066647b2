using UnityEngine;
using UnityEngine.UI;

public class DayCount : MonoBehaviour
{
    public Text daySave;
    int day;
    // Start is called before the first frame update
    void Start()
    {
        // Read once at Start, so changes to "Day" during the scene are not shown.
        day = PlayerPrefs.GetInt("Day",1);
    }

    // Update is called once per frame
    void Update()
    {
        //Conteo de días en el menú
        daySave.text = day.ToString("0");
    }

    
}
