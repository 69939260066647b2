using UnityEngine;

public class FluteItem : MonoBehaviour
{
    /// <summary>
    /// Shared static flag, cleared whenever an instance starts.
    /// </summary>
    public static bool flute;
    // Start is called before the first frame update
    void Start()
    {
        flute = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Set only on a "Player" touch; the object is then destroyed.
            flute = true;
            Destroy(gameObject);
        }
    }
}
