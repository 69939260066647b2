using UnityEngine;

public class FollowCam : MonoBehaviour
{

    public GameObject jugador;
    public Camera camaraDeJuego;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only x follows the player, kept 4.75 units ahead; the camera's y and z stay fixed.
        camaraDeJuego.transform.position = new Vector3 (jugador.transform.position.x + 4.75f,camaraDeJuego.transform.position.y, camaraDeJuego.transform.position.z);
    }

}
