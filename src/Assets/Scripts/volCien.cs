using UnityEngine;

public class volCien : MonoBehaviour
{
    public int medida;
    float prueba;
    // Start is called before the first frame update
    void Start()
    {
        prueba = PlayerPrefs.GetFloat("volumenAudio",1);
        Debug.Log(prueba);
    }
    void Update()
    {
        // medida overrides the volume every frame; the saved value is only logged.
        AudioListener.volume = medida;
    }
}
