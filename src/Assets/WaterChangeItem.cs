using UnityEngine;

public class WaterChangeItem : MonoBehaviour
{
    public static bool waterChange;
    // Start is called before the first frame update
    void Start()
    {
        waterChange = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // This is a shared flag that Start of any instance clears. Destroying the item limits
            // the pickup to one contact.
            waterChange = true;
            Destroy(gameObject);
        }
    }
}
