/*
 * Runner controller for the monk. Each frame it pushes velocidadMovimiento into the Rigidbody2D as
 * horizontal velocity, steps lanes on Up/Down within alturaMin..alturaMax, and lets Right/Left
 * toggle between double and half speed. Item pickups are read every frame from the item classes'
 * static flags. Trigger collisions cause instant death, water loss or water refills, and running
 * dry sets the static loss flag and destroys the player.
 */
using UnityEngine;
using UnityEngine.UI;


public class Player_MonkStats : MonoBehaviour
{
    public float Yincrement;
    /// <summary>
    /// Base speed: velocidadMovimiento is copied from it only in Start and on rhythm changes, so
    /// edits reach the actual speed only then.
    /// </summary>
    public float indiceVelocidad = 12;
    public static Vector2 targetPos;
    public static float velocidadMovimiento;
    public float delay;
    public float alturaMax;
    public float alturaMin;
    public WaterBar waterBar;
    public GameObject barra;
    public int waterPoints;
    public int waterDecrease;
    public bool cambioDeRitmo;
    private int damageCounter;
    public int damage = 50000;
    public int bonus = 100000;
    /// <summary>
    /// Scales the water bar and caps refills once the WaterChangeItem flag is set; without that
    /// flag, refills stop at 400000.
    /// </summary>
    private int maxWater = 600000;

    private bool item1;
    private bool item3;

    private bool item9;
    private bool item10;
    private bool item11;

    public GameObject sonidoGolpe2;
    public GameObject sonidoRoca;
    public GameObject sonidoAgua;

    public static bool loss;
    public bool menu;

    // Start is called before the first frame update
    void Start()
    {
        menu = false;
        velocidadMovimiento = indiceVelocidad;
        waterBar.maximoAgua(maxWater);
        waterPoints = 400000;
        cambioDeRitmo = false;

        //item boost spd starts false
        item1 = false;
        //item up water bar
        item3 = false;
        item9 = false;
        item10 = false;
        item11 = false;
    }

    // Update is called once per frame
    void Update()
    {
        item1 = BoostItem.boost;
        item3 = WaterChangeItem.waterChange;

        item9 = FluteItem.flute;
        item10 = ArmorItem.armor;
        item11 = WingsItem.wings;

        waterBar.actualizarBarra(waterPoints);
        GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadMovimiento, GetComponent<Rigidbody2D>().velocity.y);


        if (menu == false)
        {

            // Lanes move by Yincrement in one jump, and Up takes priority when both keys are
            // pressed in the same frame.
            if (Input.GetKeyDown(KeyCode.UpArrow) && transform.position.y < alturaMax)
            {
                targetPos = new Vector2(transform.position.x, transform.position.y + Yincrement);
                transform.position = targetPos;
            }
            else
            {
                if (Input.GetKeyDown(KeyCode.DownArrow) && transform.position.y > alturaMin)
                {
                    targetPos = new Vector2(transform.position.x, transform.position.y - Yincrement);
                    transform.position = targetPos;
                }

            }

            // cambioDeRitmo means the speed is off base: from base, Right doubles it (12 to 24),
            // and Right while changed returns to base, including from the slowed state.
            if (Input.GetKeyDown(KeyCode.RightArrow) && !cambioDeRitmo)
            {
                velocidadMovimiento = indiceVelocidad * 2;
                waterDecrease = 20;
                cambioDeRitmo = true;
            }
            else
            {
                if (Input.GetKeyDown(KeyCode.RightArrow) && cambioDeRitmo == true)
                {
                    velocidadMovimiento = indiceVelocidad;
                    cambioDeRitmo = false;
                    waterDecrease = 10;
                }

            }

            // Left from base halves the speed (12 to 6), and Left while changed returns to base,
            // including from a sprint.
            if (Input.GetKeyDown(KeyCode.LeftArrow) && cambioDeRitmo == false)
            {
                velocidadMovimiento = indiceVelocidad / 2;
                cambioDeRitmo = true;
            }
            else
            {
                if (Input.GetKeyDown(KeyCode.LeftArrow) && cambioDeRitmo == true)
                {
                    velocidadMovimiento = indiceVelocidad;
                    cambioDeRitmo = false;
                    waterDecrease = 10;
                }

            }

            // Checked only while menu is false.
            if(waterPoints <=0)
            {
                loss = true;
                Destroy(gameObject);
            }
        }

        //items effects
        if (item1 == true)
        {
            // Set every frame while the boost flag holds, but it reaches the speed only at the
            // next rhythm change.
            indiceVelocidad = 15;
        }

        if (item3 == true)
        {
            barra.SetActive(true);
        }

        if(item10 == true)
        {
            // Armor halves the per-hit loss from 50000.
            damage = 25000;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Hazard")
        {
            loss = true;
            Destroy(gameObject);
            // Destroy takes effect at the end of the frame, so the sound is still spawned.
            Instantiate(sonidoRoca);

        }

        if (collision.tag == "MinorHazard")
        {
            waterPoints -= damage;
            damageCounter += 1;

            // The hit sound plays only for the first seven hits.
            if (damageCounter < 8)
            {
                Instantiate(sonidoGolpe2);
            }
        }

        if (collision.tag == "Plus")
        {
            //Sounds
            Instantiate(sonidoAgua);
            waterPoints += bonus;
            // For example, 350000 + 100000 = 450000 clamps to 400000 without the water item, but
            // stays under the 600000 cap with it.
            if (waterPoints > maxWater && item3 == true)
            {
                waterPoints = maxWater;
            }
            else
            {
                if (waterPoints > 400000 && item3 == false)
                {
                    waterPoints = 400000;
                }
            }
        }

    }

}
