using UnityEngine;

public class WingsItem : MonoBehaviour
{
    public static bool wings;
    // Start is called before the first frame update
    void Start()
    {
        wings = false;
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
            wings = true;
            Destroy(gameObject);
        }
    }
}
