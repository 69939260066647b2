using UnityEngine;

public class GetAudio : MonoBehaviour
{
    float volume;
    // Start is called before the first frame update
    void Start()
    {
        volume = PlayerPrefs.GetFloat("volumenAudio",1f);
        // Squaring gives a softer low end: a stored 0.5 plays at 0.25.
        volume *= volume;
        AudioListener.volume = volume;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
