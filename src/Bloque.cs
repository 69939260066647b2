using UnityEngine;

public class Bloque : MonoBehaviour
{

    public int tamaño;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
