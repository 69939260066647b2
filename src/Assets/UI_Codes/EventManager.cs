using UnityEngine;

public class EventManager : MonoBehaviour
{

    // Start is called before the first frame update
    public GameObject[] eventGallery;
    public int indicador;
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        //Obtiene el camello indicado segun el record máximo que hayas hecho en el juego
        indicador = PlayerPrefs.GetInt("Event", 0);

        // The index comes straight from "Event", so the gallery needs entries 0 through 6, the
        // values EventsChanger can store.
        eventGallery[indicador].SetActive(true);
    }
}
