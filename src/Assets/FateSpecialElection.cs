/*
 * Picks one of three zone signs at random and keeps it shown. Once the player has stayed in this
 * trigger for 15 physics steps, it raises the shared SpecialConfirm flag and reports the chosen
 * zone to the camera controller on every later step.
 */
using UnityEngine;

public class FateSpecialElection : MonoBehaviour
{
    public static bool SpecialConfirm;
    private int timeChecker = 0;
    public int zoneIndicator;

    public GameObject[] signsZone;

    // Start is called before the first frame update
    void Start()
    {
        timeChecker = 0;
        // Integer Random.Range excludes its upper bound, so this yields 1, 2 or 3, and signsZone
        // needs at least four entries.
        zoneIndicator = Random.Range(1,4);
    }

    // Update is called once per frame
    void Update()
    {
        signsZone[zoneIndicator].SetActive(true);
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            timeChecker += 1;

            if(timeChecker >= 15)
            {
                SpecialConfirm = true;
                FindObjectOfType<ControladorDeCamara>().indicatorSpecialGetter(zoneIndicator);
            }
        }
    }
}
