using UnityEngine;

public class ExcavaDrillItem : MonoBehaviour
{
    /// <summary>
    /// Shared static flag that lets HazardResistance2 lose resistance.
    /// </summary>
    public static bool excavaDrill;
    // Start is called before the first frame update
    void Start()
    {
        excavaDrill = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            // Set only on a "Player" touch; the object is then destroyed.
            excavaDrill = true;
            Destroy(gameObject);
        }
    }
}
