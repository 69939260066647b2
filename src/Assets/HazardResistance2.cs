using UnityEngine;

public class HazardResistance2 : MonoBehaviour
{
    public int resistance;
    /// <summary>
    /// Copied from the drill flag every frame, so it follows pickups and resets at once.
    /// </summary>
    public bool item5confirm;
    // Start is called before the first frame update
    void Start()
    {
        item5confirm = false;
    }

    // Update is called once per frame
    void Update()
    {
        item5confirm = ExcavaDrillItem.excavaDrill;

        // Checked only for exactly 0. Starting at 0 removes the object on its first Update.
        if (resistance == 0)
        {
            Destroy(gameObject);
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // A touch without the drill leaves resistance unchanged.
        if (collision.tag == "Player" && item5confirm == true)
        {
            resistance -= 1;
        }
    }
}
