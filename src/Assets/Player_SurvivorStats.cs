/*
 * Main runner controller: each frame it drains water and moves the body at velocidadMovimiento. It
 * also handles lane steps and sprint/slow rhythm changes on the keys chosen by
 * GameDunnePhaseManager.mode, and latches item effects from the pickup classes' static flags.
 * Trigger callbacks route collisions to helpers for rock deaths, knockback with immunity, sand
 * traps, slowdowns, water bottles and mound entry, and several of these chain themselves through
 * Invoke. pointsCalculator must run before finPartida, which adds coins and the loss counters to
 * PlayerPrefs totals and clears every item flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Player_SurvivorStats : MonoBehaviour
{
    public float Yincrement = 4;
    /// <summary>
    /// Base speed: velocidadMovimiento copies it only on rhythm resets, so item and slowdown edits
    /// to it reach the actual speed at the next copy.
    /// </summary>
    public float indiceVelocidad = 10;
    public static Vector2 targetPos;
    public Rigidbody2D Rb;
    public static float velocidadMovimiento;
    public float delay;
    public float alturaMax = 4;
    public float alturaMin = -3;
    public WaterBar waterBar;
    public GameObject barra;
    public int waterPoints;
    public int waterDecrease = 10;
    /// <summary>
    /// Unit of the water cost for rhythm changes: 1875 to start a sprint and 1250 to leave the
    /// slowed state with Right. The rose item sets it to 0.
    /// </summary>
    private int waterRhytmChange = 625;
    public bool cambioDeRitmo;
    private int damageCounter;
    public int damage = 50000;
    public int bonus = 100000;
    /// <summary>
    /// maxWater scales the bar and caps refills after the WaterChangeItem pickup; maxWaterNI is the
    /// starting water and the cap otherwise.
    /// </summary>
    private int maxWater = 600000;
    private int maxWaterNI = 400000;
    private bool trap;
    private float reacttimeTar;
    /// <summary>
    /// Next speed value that recover() assigns; it returns to 2 once recovery finishes.
    /// </summary>
    private int anotherCounter = 2;

    private float inmunityTime;
    private bool inmunityChecker;

    /// <summary>
    /// Static, so other scripts can see whether the player is on a mound. enterMont sets it, and
    /// leaving an "Item" trigger clears it.
    /// </summary>
    public static bool montChecker;

    public bool item1;
    private bool item3;
    private bool item5;
    /// <summary>
    /// Number of rock hits the drill absorbs before it is used up.
    /// </summary>
    private int item5LifeSpan = 15;
    private bool item7;
    public bool item10;
    private bool item11;
    private bool item15;
    private bool item16;
    private bool item17;
    private bool item20;
    public bool item21;

    public GameObject sonidoGolpe;
    public GameObject sonidoGolpe2;
    public GameObject sonidoRoca;
    public GameObject sonidoAgua;
    public GameObject sonidoCansancio;

    public static bool loss;
    public bool menu;

    /// <summary>
    /// Run statistics: Start resets them, and finPartida adds them to the PlayerPrefs totals.
    /// </summary>
    public static int hitLoss;
    public static int criticalHitLoss;
    public static int noWaterLoss;
    public static int noSpeedLoss;
    public static int waterCont;
    public int bottleCont;
    public int itemCont;

    private Animator anim;
    public SpriteRenderer spR;

    public Text coins;

    public int mode;
    public KeyCode Arriba;
    public KeyCode Abajo;
    public KeyCode Derecha;
    public KeyCode Izquierda;
    public KeyCode Espacio;
    private float coinsGet;


    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();

        // Mode 1 uses the arrow keys and mode 2 uses WASD; any other value keeps the keys set in
        // the Inspector.
        mode = GameDunnePhaseManager.mode;

        if(mode == 1)
        {
            Arriba = KeyCode.UpArrow;
            Abajo = KeyCode.DownArrow;
            Derecha = KeyCode.RightArrow;
            Izquierda = KeyCode.LeftArrow;
        }else if(mode == 2)
        {
            Arriba = KeyCode.W;
            Abajo = KeyCode.S;
            Derecha = KeyCode.D;
            Izquierda = KeyCode.A;
        }

        loss = false;
        hitLoss = 0;
        criticalHitLoss = 0;
        noWaterLoss = 0;
        noSpeedLoss = 0;
        waterCont = 0;
        bottleCont = 0;

        menu = false;
        velocidadMovimiento = indiceVelocidad;
        waterBar.maximoAgua(maxWater);
        // The bar scales to 600000, but a run starts at 400000; the water item fills the gap.
        waterPoints = maxWaterNI;
        cambioDeRitmo = false;
        trap = false;
        itemCont = 0;

        //item boost spd starts false
        item1 = false;
        //item up water bar
        item3 = false;
        //item kit excavacion minas
        item5 = false;
        item5LifeSpan = 15;
        //item botas pesadas
        item7 = false;
        //item armadura
        item10 = false;
        //item cargadores
        item11 = false;
        //itens gafas vision teleobjetivo
        item15 = false;
        //item perfume
        item16 = false;
        //item pala
        item17 = false;
        //item nota velocidad
        item20 = false;
        //item cantimplora
        item21 = false;

        montChecker = false;
        inmunityChecker = false;

        //Reseteo de seguridad DEV
        indiceVelocidad = 10;
        // Forced here so the per-frame drain starts at 10 whatever the Inspector holds.
        waterDecrease = 10;

        coinsGet = 0;

    }

    // Update is called once per frame
    void Update()
    {
        waterBar.actualizarBarra(waterPoints);
        //the Up/down command, if you press up, the position moves up +4/ if you press down, the pos moves -4
       
        if (loss == false)
        {
            // While loss is false, velocity is rewritten every frame, so any other horizontal push
            // lasts one frame at most.
            GetComponent<Rigidbody2D>().velocity = new Vector2(velocidadMovimiento, GetComponent<Rigidbody2D>().velocity.y);

            if (menu == false)
            {

                // The drain is per frame: at a steady 60 frames per second, the base 10 costs 600
                // a second, and 400000 lasts about 11 minutes.
                waterPoints -= waterDecrease;

                if (waterPoints <= 0)
                {
                    noWaterLoss += 1;
                    loss = true;
                }

                // While the player is immune after a hit, recover() is called every frame to ramp
                // the speed back up.
                if (inmunityChecker == true)
                {
                    recover();
                }

                // Lane changes are locked while a sand trap holds the player.
                if (Input.GetKeyDown(Arriba) && transform.position.y < alturaMax && trap == false)
                {
                    targetPos = new Vector2(transform.position.x, transform.position.y + Yincrement);
                    transform.position = targetPos;
                }
                else
                {
                    if (Input.GetKeyDown(Abajo) && transform.position.y > alturaMin && trap == false)
                    {
                        targetPos = new Vector2(transform.position.x, transform.position.y - Yincrement);
                        transform.position = targetPos;
                    }

                }

                // On a mound, Right does not sprint; the montChecker block below charges water per
                // press instead. Sprinting is also blocked during hit immunity.
                if (Input.GetKeyDown(Derecha) && !cambioDeRitmo && inmunityChecker == false)
                {
                    if (!montChecker)
                    {
                        waterPoints -= waterRhytmChange * 3;
                        velocidadMovimiento = indiceVelocidad * 2;
                        // Without the rose, a sprint drains 20 per frame; with it, the drain stays
                        // at 10.
                        if (item16 == false)
                        {
                            waterDecrease = 20;
                        }
                        else
                        {
                            waterDecrease = 10;
                        }

                        cambioDeRitmo = true;
                    }
                }
                else
                {
                    // Right while the speed is below base leaves the slowed state for 1250 water;
                    // Right while already sprinting matches neither branch and does nothing.
                    if (Input.GetKeyDown(Derecha) && cambioDeRitmo == true && inmunityChecker == false && velocidadMovimiento < indiceVelocidad)
                    {
                        velocidadMovimiento = indiceVelocidad;
                        cambioDeRitmo = false;
                        waterDecrease = 10;
                        waterPoints -= waterRhytmChange * 2;
                    }

                }

                // Left from base halves the speed (10 to 5) at no water cost; Left while above
                // base ends a sprint.
                if (Input.GetKeyDown(Izquierda) && cambioDeRitmo == false)
                {
                    velocidadMovimiento = indiceVelocidad / 2;
                    cambioDeRitmo = true;
                }
                else
                {
                    if (Input.GetKeyDown(Izquierda) && cambioDeRitmo == true && velocidadMovimiento > indiceVelocidad)
                    {
                        velocidadMovimiento = indiceVelocidad;
                        cambioDeRitmo = false;
                        waterDecrease = 10;
                    }

                }

                // Each Right press on a mound costs 5000 water, or 4000 with the shovel.
                if (montChecker == true)
                {
                    if (Input.GetKeyDown(Derecha))
                    {
                        if (item17 == false)
                        {
                            waterPoints -= 5000;
                        }
                        else
                        {
                            waterPoints -= 4000;
                        }
                    }
                }

            }
        }
        else
        {
            // Loss state: plays the death animation, draws on the obstacle layer and stops
            // horizontal motion; input and drain are skipped from now on.
            anim.SetInteger("State", 2);
            spR.sortingLayerName = "Obstaculos";
            targetPos = new Vector2(transform.position.x - 1.25f, transform.position.y - .5f);
            GetComponent<Rigidbody2D>().velocity = new Vector2(0, GetComponent<Rigidbody2D>().velocity.y);

        }
        

        //items effects
        if (BoostItem.boost == true && item1 == false)
        {
            // Each item latch means a one-time effect like this is applied once per run rather
            // than every frame.
            item1 = true;
            indiceVelocidad = 13;
            
        }

        if (WaterChangeItem.waterChange == true && item3 == false)
        {
            item3 = true;
            // The 200000 added here is not capped, so 390000 becomes 590000.
            waterPoints += bonus * 2;
            barra.SetActive(true);
        }

        item5 = ExcavaDrillItem.excavaDrill;

        if (IronBootsItem.ironBoots == true && item7 == false)
        {
            item7 = true;
            // Boots and armor stack in pickup order: boots then armor give (50000-10000)/2 = 20000
            // damage, while armor then boots give 25000-10000 = 15000.
            damage -= 10000;
            indiceVelocidad -= 3;
        }

        if (ArmorItem.armor == true && item10 == false)
        {
            item10 = true;
            // Halves the current damage, including the 25000 added at the eighth hit if that came
            // first.
            damage = damage / 2;
            indiceVelocidad -= 2;
        }

        item11 = WingsItem.wings;

        if (AmuletItem.amulet == true && item15 == false)
        {
            item15 = true;
            // The lower drain of 8 lasts until a rhythm reset, knockback, poison or menu exit
            // writes 10 back.
            waterDecrease = 8;
            bonus += 50000;
        }

        if (RoseItem.rose == true && item16 == false)
        {
            item16 = true;
            // With the cost at zero, starting a sprint and leaving the slowed state are free.
            waterRhytmChange = 0;
        }

        item17 = ShovelItem.shovel;

        item20 = PearlItem.pearl;

        if (CanteenItem.canteen == true && item21 == false)
        {
            item21 = true;
        }

        if (item21 == true)
        {
            // Refill: once water drops under 60000, it adds 175000 (55000 becomes 230000). It then
            // clears both the pickup flag and the latch, so it fires once per pickup.
            if (waterPoints < 60000)
            {
                int canteenMax = 1;

                if (canteenMax > 0)
                {
                    waterPoints += 175000;
                    Instantiate(sonidoAgua);
                    canteenMax -= 1;
                    CanteenItem.canteen = false;
                }

                item21 = false;
            }
        }

    }

    /// <summary>
    /// Runs every physics step inside "MoveSands". Unless the wings item is held, it locks lanes
    /// and removes 7 units of speed per second, so a speed of 10 reaches 0 in about 1.4 s and ends
    /// the run.
    /// </summary>
    public void sandTrap()
    {
        if (item11 == false)
        {
            trap = true;
            if (trap == true && velocidadMovimiento > 0)
            {
                velocidadMovimiento -= 7 * Time.deltaTime;

                if (velocidadMovimiento <= 0)
                {
                    noSpeedLoss += 1;
                    loss = true;
                }
            }
        }

    }

    /// <summary>
    /// Marks the player as on a mound, records that in PlayerPrefs and counts the mound toward
    /// coins at 2.5 each.
    /// </summary>
    private void enterMont()
    {
        montChecker = true;
        PlayerPrefs.SetInt("itemConfirm", 1);
        itemCont += 1;
    }

    /// <summary>
    /// Adds one bottle: 350000 + 100000 = 450000 clamps to 400000 without the water item. The
    /// counters feed the statistics and the coin total.
    /// </summary>
    public void bonusWater()
    {
        waterCont += 1;
        bottleCont += 1;
        waterPoints += bonus;
        Instantiate(sonidoAgua);
        if (waterPoints > maxWater && item3 == true)
        {
            waterPoints = maxWater;
        }
        else
        {
            if (waterPoints > maxWaterNI && item3 == false)
            {
                waterPoints = maxWaterNI;
            }
        }
    }

    /// <summary>
    /// Minor-hazard hit: pushes the player back one unit, takes damage water, and drops the speed
    /// to a tenth of base (10 to 1) with the rhythm reset. The recover() calls made during immunity
    /// bring the speed back up.
    /// </summary>
    private void knockback()
    {
        //animation state change
        targetPos = new Vector2(transform.position.x - 1f, transform.position.y);
        transform.position = targetPos;
        waterPoints -= damage;

        velocidadMovimiento = indiceVelocidad / 10;
        cambioDeRitmo = false;
        waterDecrease = 10;
        damageCounter += 1;
        if (waterPoints <= 0)
        {
            waterPoints = 0;
            Debug.Log("Muerte por golpe" + waterPoints.ToString() + "puntos");
            anim.SetInteger("State", 2);
            loss = true;
            hitLoss += 1;
        }
        anim.SetInteger("State", 1);
        //Sonido ouch
        if (damageCounter < 8)
        {
            Instantiate(sonidoGolpe);
        }
        // Hits one to seven play the light sound; the eighth permanently adds 25000 damage, and it
        // and later hits play the heavier sound.
        if (damageCounter == 8)
        {
            damage += 25000;
            Instantiate(sonidoGolpe2);
        }

        if (damageCounter > 8)
        {
            Instantiate(sonidoGolpe2);
        }
    }
    /// <summary>
    /// Same effect as a knockback for animals, but the iron boots cancel it completely, and it does
    /// not add to damageCounter.
    /// </summary>
    private void poison()
    {
        if (item7 == false)
        {
            targetPos = new Vector2(transform.position.x - 1f, transform.position.y);
            transform.position = targetPos;
            waterPoints -= damage;

            velocidadMovimiento = indiceVelocidad / 10;
            cambioDeRitmo = false;
            waterDecrease = 10;
            //Sonido ouch
            Instantiate(sonidoGolpe);
            if (waterPoints <= 0)
            {
                waterPoints = 0;
                Debug.Log("Muerte por golpe" + waterPoints.ToString() + "puntos");
                anim.SetInteger("State", 2);
                loss = true;
                hitLoss += 1;
            }
            anim.SetInteger("State", 1);

        }
    }

    /// <summary>
    /// Rock hit absorbed by the drill: pushes the player back, spends one drill use, slows to a
    /// fifth of base and starts recover() at once.
    /// </summary>
    private void rockKnockback()
    {
        //animation state change
        targetPos = new Vector2(transform.position.x - 1f, transform.position.y);
        transform.position = targetPos;
        item5LifeSpan -= 1;

        velocidadMovimiento = indiceVelocidad / 5;
        cambioDeRitmo = false;

        recover();
    }

    /// <summary>
    /// Each call sets the speed to anotherCounter and reschedules itself 0.05 s later, so below a
    /// base of 10 the speed steps 2, 3, …, 10 in about half a second. The counter then resets to 2.
    /// </summary>
    private void recover()
    {
        //velocidadMovimiento stuff
        if (velocidadMovimiento < indiceVelocidad)
        {
            velocidadMovimiento = anotherCounter;
            anotherCounter += 1;
            Invoke("recover", .05f);
            return;
        }
        
        anotherCounter = 2;
        
    }

    /// <summary>
    /// Turns this collider off so no further triggers land, and re-invokes every 0.05 s while
    /// inmunityTime counts down. Starting from 10, the collider returns after about 0.5 s.
    /// </summary>
    public void inmunity()
    {
        
        GetComponent<Collider2D>().enabled = false;
        inmunityChecker = true;

        if (inmunityTime > 0)
        {
            inmunityTime -= 1;
            Invoke("inmunity", .05f);
            anim.SetInteger("State", 0);
        }
        else
        {
            GetComponent<Collider2D>().enabled = true;
            inmunityChecker = false;
        }

    }

    /// <summary>
    /// Slowdown chain: OnTriggerEnter2D divides the base by 2.5 before the first call, and this
    /// sets the speed to it (10 becomes 4). It counts reacttimeTar down once per second, and at
    /// zero multiplies the base back by 2.5.
    /// </summary>
    private void slowness()
    {
        if(item11 == false)
        {
            velocidadMovimiento = indiceVelocidad;

            if (reacttimeTar > 0)
            {
                reacttimeTar -= 1;
                Invoke("slowness", 1);
                return;
            }

            if (reacttimeTar == 0)
            {
                indiceVelocidad *= 2.5f;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "SlowObstacle" && item11 == false)
        {
            // Five one-second steps, so the slowdown lasts about five seconds.
            reacttimeTar = 5;
            indiceVelocidad /= 2.5f;
            slowness();
            
        }
        
        // Without the drill, a rock ends the run. With it, 15 hits are absorbed, the 16th only
        // removes the drill, and the one after kills, because item5 follows the flag on the next
        // frame.
        if (collision.tag == "Hazard")
        {
            if(item5 == false)
            {
                criticalHitLoss += 1;
                loss = true;
                Instantiate(sonidoRoca);
                anim.SetInteger("State", 2);
                targetPos = new Vector2(transform.position.x - 1.25f, transform.position.y - .5f);
                transform.position = targetPos;
            }
            else
            {
                if(item5LifeSpan > 0)
                {
                    rockKnockback();
                }
                else
                {
                    ExcavaDrillItem.excavaDrill = false;
                }

            }

        }

        if (collision.tag == "MinorHazard")
        {
            // Immunity starts before the knockback lands; while it runs, the collider is off, so
            // no second hazard can register.
            if (inmunityChecker == false)
            {
                inmunityTime = 10;
                inmunity();
            }
            knockback();
        }

        if (collision.tag == "Animal")
        {
            if (inmunityChecker == false)
            {
                inmunityTime = 10;
                inmunity();
            }
            poison();
        }

        //Item edit

        if (collision.tag == "Item")
        {
            enterMont();
        }

        if (collision.tag == "Plus")
        {
            bonusWater();
        }

    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "MoveSands")
        {
            sandTrap();
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Leaving quicksand frees the lanes and restores base speed; with wings, the trap was
        // never set.
        if (collision.tag == "MoveSands" && item11 == false)
        {
            trap = false;
            cambioDeRitmo = false;
            velocidadMovimiento = indiceVelocidad;
        }

        if(collision.tag == "Item")
        {
            // Leaving the mound lets Right start sprints again.
            montChecker = false;
        }
    }

    /// <summary>
    /// Slows the player to a crawl and sets menu, which makes Update skip input and the water
    /// drain.
    /// </summary>
    private void lentitudMenu()
    {
        velocidadMovimiento = 0.25f;
        waterDecrease = 1;
        menu = true;
    }

    private void normalidad()
    {
        // Restores base speed and the standard drain, and ends the menu state.
        velocidadMovimiento = indiceVelocidad;
        waterDecrease = 10;
        menu = false;
    }

    /// <summary>
    /// Coins are univContador × 0.10 + bottles + 2.5 per mound, plus 100 with the pearl. For
    /// example, 500, 3 bottles and 2 mounds give 58.00, or 158.00 with the pearl.
    /// </summary>
    public void pointsCalculator()
    {
        coinsGet= ControladorDeCamara.univContador;

        coinsGet *= .10f;
        coinsGet += bottleCont;

        float bottleEquivalence = itemCont * 2.5f;

        coinsGet += bottleEquivalence;

        if (item20 == true)
        {
            Debug.Log("+100 de item");
            coinsGet += 100;
        }

        coins.text = coinsGet.ToString("0.00");
    }

    public void finPartida()
    {
        // Each counter becomes the run value plus the stored total before being written back, so
        // these keys hold lifetime sums.
        hitLoss += PlayerPrefs.GetInt("MHLoss", 0);
        criticalHitLoss += PlayerPrefs.GetInt("BHLoss", 0);
        noWaterLoss += PlayerPrefs.GetInt("NWLoss", 0);
        noSpeedLoss += PlayerPrefs.GetInt("NSLoss", 0);
        waterCont += PlayerPrefs.GetInt("wCont", 0);

        PlayerPrefs.SetInt("BHLoss", criticalHitLoss);
        PlayerPrefs.SetInt("NSLoss", noSpeedLoss);
        PlayerPrefs.SetInt("wCont", waterCont);
        PlayerPrefs.SetInt("MHLoss", hitLoss);
        PlayerPrefs.SetInt("NWLoss", noWaterLoss);

        // coinsGet must already be set by pointsCalculator; otherwise 0 is added.
        float coinsGetter = PlayerPrefs.GetFloat("Coins", 0);
        coinsGetter += coinsGet;
        PlayerPrefs.SetFloat("Coins", coinsGetter);

        //Item Duplicates check

        BoostItem.boost = false;
        // Together with the boost reset above, these clear all twelve pickup flags so the next run
        // starts with no items.
        WaterChangeItem.waterChange = false;
        ExcavaDrillItem.excavaDrill = false;
        IronBootsItem.ironBoots = false;
        FluteItem.flute = false;
        ArmorItem.armor = false;
        WingsItem.wings = false;
        AmuletItem.amulet = false;
        RoseItem.rose = false;
        ShovelItem.shovel = false;
        PearlItem.pearl = false;
        CanteenItem.canteen = false;

    }
}
