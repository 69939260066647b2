using UnityEngine;

public class FateElections : MonoBehaviour
{

    public int indicadorLocal;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // When the player enters, hands this trigger's indicadorLocal to the first
            // ControladorDeCamara found.
            FindObjectOfType<ControladorDeCamara>().indicatorGetter(indicadorLocal);
        }
    }


}
