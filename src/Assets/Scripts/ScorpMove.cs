/*
 * Moves an enemy left at one of four speeds chosen when it spawns and keeps its vertical velocity.
 * It is removed at a Barrera trigger, or when it touches the player while iron boots are active.
 */
using UnityEngine;

public class ScorpMove : MonoBehaviour
{

    public int velocidadMovimiento;
    public float speedIndex;
    public bool item7;
    void Start()
    {
        item7 = false;
        // The integer overload excludes the upper bound, so the result is 0 to 3, one value for
        // each speed below.
        speedIndex = Random.Range(0,4);
    }

    //Se actualiza en cada frame
    void Update()
    {
        // Copied every frame so the trigger check sees the current IronBootsItem state.
        item7 = IronBootsItem.ironBoots;

        if(speedIndex == 0){
         velocidadMovimiento = -3;
        }
        else if(speedIndex == 1){
            velocidadMovimiento = -5;
        }
        else if(speedIndex == 2){
           velocidadMovimiento = -7;
        }
        else if(speedIndex == 3){
           velocidadMovimiento = -10;
        }
         // Keeps the current y velocity so gravity and other vertical forces still apply.
         GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadMovimiento, GetComponent<Rigidbody2D>().velocity.y);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Barrera"){
            Destroy(gameObject);
        }
        if(collision.tag == "Player" && item7){
             Destroy(gameObject);
        }
    }
}
