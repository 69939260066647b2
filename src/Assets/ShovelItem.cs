using UnityEngine;

/// <summary>
/// Pickup for the shovel. Each instance resets the shared flag in Start.
/// </summary>
public class ShovelItem : MonoBehaviour
{
    public static bool shovel;
    // Start is called before the first frame update
    void Start()
    {
        shovel = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            shovel = true;
            Destroy(gameObject);
        }
    }
}
