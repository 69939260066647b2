/*
 * Start hides waterSpoutHBox; a Player-tagged trigger entry turns it on when Random.Range(0, 100)
 * gives 91 to 99, nine chances in 100.
 */
using UnityEngine;
public class GeiserMechanics : MonoBehaviour {
    public GameObject waterSpoutHBox;
    void Start() {
        waterSpoutHBox.SetActive(false);
    }

    private void OnTriggerEnter2D(Collider2D collision) {
        if (collision.tag == "Player") {
            if (Random.Range(0, 100) > 90) {
                waterSpoutHBox.SetActive(true);
                Debug.Log("Geiser peta");
            }
        }
    }

}
