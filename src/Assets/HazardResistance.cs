using UnityEngine;

public class HazardResistance : MonoBehaviour
{
    public int resistance;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only exactly zero destroys the object; each player entry lowers resistance by one.
        if(resistance == 0)
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            resistance -= 1;
        }
    }
}
