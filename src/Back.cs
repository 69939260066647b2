using UnityEngine;

public class Back : MonoBehaviour
{
    public GameObject datos;
    public GameObject interfaces;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // espacio activa despliegue
        if (Input.GetKeyDown(KeyCode.Space))
        {
            datos.SetActive(false);
            interfaces.SetActive(true);
        }
    }
}
