using UnityEngine;

public class IronBootsItem : MonoBehaviour
{
    /// <summary>
    /// Shared static flag, cleared whenever an instance starts.
    /// </summary>
    public static bool ironBoots;
    // Start is called before the first frame update
    void Start()
    {
        ironBoots = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Set only on a "Player" touch; the object is then destroyed.
            ironBoots = true;
            Destroy(gameObject);
        }
    }
}
