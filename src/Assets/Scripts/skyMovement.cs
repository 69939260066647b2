/*
 * Shifts this object along x by Xmovement every frame, so its speed depends on the frame rate.
 */
using UnityEngine;

public class skyMovement : MonoBehaviour
{
    Vector2 targetPos;

    public float Xmovement;

    void Start()
    {
        
    }

    void Update()
    {
        targetPos = new Vector2(transform.position.x + Xmovement, transform.position.y);

        transform.position = targetPos;
    }
}
