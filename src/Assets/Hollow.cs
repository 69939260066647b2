/*
 * Reveals a hidden hitbox about one second after the player first enters this trigger; checker is
 * never cleared, so each instance fires only once.
 */
using UnityEngine;

public class Hollow : MonoBehaviour
{
    public GameObject hitbox;
    public bool checker;
    private float reacttime = 1;
    // Start is called before the first frame update
    void Start()
    {
        checker = false;
    }

    private void cooldown()
    {
        // reacttime starts at 1, so the first call drops it to 0 and reschedules one second later;
        // that second call activates the hitbox.
        if (reacttime > 0)
        {
            reacttime -= 1;
            Invoke("cooldown", 1);
            return;
        }

        hitbox.SetActive(true);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player" && checker == false)
        {
            checker = true;
            cooldown();
        }
    }
}
