using UnityEngine;

/// <summary>
/// Pickup for the rose. Each instance resets the shared flag in Start.
/// </summary>
public class RoseItem : MonoBehaviour
{
    public static bool rose;
    // Start is called before the first frame update
    void Start()
    {
        rose = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            rose = true;
            Destroy(gameObject);
        }
    }
}
