using UnityEngine;

public class WaterRecollector : MonoBehaviour
{
    public static bool check;
    // Start is called before the first frame update
    void Start()
    {
        check = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Plus"){
            // The static flag stays true once set; only this component's Start clears it.
            check = true;
        }
    }
}
