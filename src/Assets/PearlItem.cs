using UnityEngine;

public class PearlItem : MonoBehaviour
{
    /// <summary>
    /// Shared static flag, cleared whenever an instance starts.
    /// </summary>
    public static bool pearl;
    // Start is called before the first frame update
    void Start()
    {
        pearl = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Set only on a "Player" touch; the object is then destroyed.
            pearl = true;
            Destroy(gameObject);
        }
    }
}
