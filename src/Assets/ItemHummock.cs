/*
 * A diggable mound that slowly regrows while partly dug. Once dug to zero it shows its open
 * sprite, hides its limit object and spawns one randomly chosen item prefab beside it. Digging
 * happens in OnTriggerStay2D on RightArrow release, and the shovel pickup doubles each dig.
 */
using UnityEngine;

public class ItemHummock : MonoBehaviour
{

    private int itemIndex;
    public float hummockSpan;
    public GameObject[] items;
    public GameObject limit;
    private bool itemComprobation;
    private float pointer;
    public bool shovelItem;
    public static bool none;
    public SpriteRenderer spR;
    public Sprite[] sprites;
    public Transform mont;

    // Start is called before the first frame update
    void Start()
    {
        none = false;
        shovelItem = false;
        itemComprobation = false;

        itemIndex = Random.Range(0, items.Length);
        pointer = ControladorDeCamara.punteroDeJuego;
    }

    // Update is called once per frame
    void Update()
    {
        if (itemIndex == items.Length)
        {
            none = true;
        }

        shovelItem = ShovelItem.shovel;
        
        // Regrowth only runs between 0 and 30; a span at or above 30 neither regrows nor opens
        // until digs bring it down.
        if (hummockSpan < 30 && hummockSpan > 0)
        {
            hummockSpan += .001f;
        }
        else
        {
            if(hummockSpan <= 0)
            {
                // sprites needs at least three entries; index 2 is the opened look.
                spR.sprite = sprites[2];
                limit.SetActive(false);

                // This latch keeps the item to a single spawn, because the branch runs again on
                // every later frame.
                if(itemComprobation == false)
                {
                    GameObject Prefab = Instantiate(items[itemIndex]);
                    itemComprobation = true;

                    Prefab.transform.position = new Vector2(mont.position.x + 4.25f, mont.position.y + .5f);
                }
            }
        }
    }

    public void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Player")        
        {
            if (Input.GetKeyUp(KeyCode.RightArrow))
            {
                if(shovelItem == true)
                {
                    // For example, a span of 200 opens after two shovel digs (200-320) or three
                    // bare-handed ones (200-240).
                    hummockSpan -= 160;
                }
                else
                {
                    hummockSpan -= 80;
                }
           
            }
            
        }
    }
}
