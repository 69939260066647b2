/*
 * A purchasable shop slot. When the Player stands in its trigger and presses Space, it opens the
 * buy UI with the price, and comprar deducts that price from the Coins value in PlayerPrefs. A
 * successful purchase swaps the sprite. The next Update then disables the collider and sets a
 * static flag on another item class chosen by ID. The static buying and indicator fields are
 * shared by every instance and reset by each one's Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopItem : MonoBehaviour
{
    public float price;
    public bool selled;
    public Button interact;

    public Text priceUI;

    public bool interctable;

    public Sprite[] states;

    public SpriteRenderer spR;

    public GameObject buyUI;

    public int ID;

    public static int indicator=0;

    public static bool buying;
    // Start is called before the first frame update
    void Start()
    {
        indicator = 0;
        selled = false;
        buying = false;
        interctable = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (interctable && Input.GetKeyDown(KeyCode.Space))
        {
            showSaleUI();
            interctable = false;
        }
        // This block runs once per purchase because selled is cleared at its end; IDs other than
        // 1, 2 and 4 only disable the collider.
        if (selled)
        {
            this.GetComponent<Collider2D>().enabled = false;
            
            if(ID == 1)
            {
                BoostItem.boost = true;
            }
            else if(ID == 2)
            {
                ArmorItem.armor = true;
            }
            else if(ID == 4)
            {
                CanteenItem.canteen = true;
            }
            selled = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            interctable = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            interctable = false;
        }
    }


    public void showSaleUI()
    {
        buyUI.SetActive(true);
        interact.Select();
        buying = true;
        priceUI.text = price.ToString("0.00");
    }

    public void comprar()
    {
        float coin = PlayerPrefs.GetFloat("Coins", 0f);
        // Example: with 10 coins and a price of 3.5, 6.5 is saved. With too few coins nothing
        // changes and the buy UI stays open.
        if (coin >= price)
        {
            coin -= price;
            selled = true;
            spR.sprite = states[1];
            buyUI.SetActive(false);
            PlayerPrefs.SetFloat("Coins", coin);
            buying = false;
            indicator += ID;
        }
    }

    public void no()
    {
        buying = false;
    }

   


}
