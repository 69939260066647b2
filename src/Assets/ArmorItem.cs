using UnityEngine;

public class ArmorItem : MonoBehaviour
{
    /// <summary>
    /// Shared static flag. It is cleared by every instance's Start.
    /// </summary>
    public static bool armor;
    // Start is called before the first frame update
    void Start()
    {
        armor = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Set only on a "Player" touch; the object is then destroyed.
            armor = true;
            Destroy(gameObject);
        }
    }
}
