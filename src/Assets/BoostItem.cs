using UnityEngine;

public class BoostItem : MonoBehaviour
{
    /// <summary>
    /// Shared static flag, read each frame by the player stats.
    /// </summary>
    public static bool boost;
    // Start is called before the first frame update
    void Start()
    {
        boost = false;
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
            boost = true;
            Destroy(gameObject);
        }
    }


}
