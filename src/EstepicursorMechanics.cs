using UnityEngine;

public class EstepicursorMechanics : MonoBehaviour
{
    public float reactTime = 6;
    public int speedMov;
    public float speedRot;
    public Transform estepicursor;

    // Start is called before the first frame update
    void Start()
    {
        countdown();
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(speedMov, gameObject.GetComponent<Rigidbody2D>().velocity.y);
        estepicursor.transform.Rotate(Vector3.forward * speedRot * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D collision) { //Cuando entra collision la wea de abajo
        if(collision.tag == "Player") {
            Destroy(gameObject);
        }    
    }

    public void countdown() {
        if(reactTime > 0) {
            reactTime = reactTime - 1;
            Invoke("countdown", 1f);
        } else {
            Destroy(gameObject);
        }
    }
}
