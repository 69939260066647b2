/*
 * Holds one Inspector-assigned sprite per resource type and exposes the last instance to run Awake
 * through the static Instance, so other scripts can reach these sprites.
 */
using UnityEngine;

public class datosDeRecursos : MonoBehaviour
{
    public static datosDeRecursos Instance { get; private set; }

    public Sprite monedaSprite;
    public Sprite bateriaSprite;
    public Sprite troncoSprite;
    public Sprite huesoSprite;
    public Sprite barraMetalSprite;
    public Sprite perlaSprite;
    public Sprite magnetoSprite;
    public Sprite pezMuertoSprite;
    public Sprite piedraIgnitaSprite;
    public Sprite telaSprite;
    public Sprite placaMetalSprite;

    void Awake()
    {
        Instance = this; 
    }

}
