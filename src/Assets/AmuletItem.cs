using UnityEngine;

public class AmuletItem : MonoBehaviour
{
    /// <summary>
    /// Static, so the flag is shared by every instance and read by other scripts.
    /// </summary>
    public static bool amulet;
    // Start is called before the first frame update
    void Start()
    {
        // Any instance starting clears the flag, even after an earlier one was picked up.
        amulet = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            amulet = true;
            // The pickup is destroyed, so it counts once.
            Destroy(gameObject);
        }
    }
}
