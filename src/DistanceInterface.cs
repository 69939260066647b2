using UnityEngine;
using UnityEngine.UI;

public class DistanceInterface : MonoBehaviour
{
    public Text metersInterface;
    public static float distancia;
    public GameObject character;
    public int playerChecker;
    public float reference;
    public float indice;

    // Start is called before the first frame update
    void Start()
    {
        // distancia is static, so this resets the value shared by every instance.
        distancia = 0;
    }

    // Update is called once per frame
    void Update()
    {
        //El mediador de distancia se toma de una wea punto 1 del personajillo de derecha a izquierda x mediante un escalar chico. 
        //No interesa medirlo en metros va? Cuando acaba, te dice GAME OVER
        playerChecker = PlayerPrefs.GetInt("Player", 1);
        if(playerChecker == 1) {
            reference = Player_SurvivorStats.velocidadMovimiento;
            indice = reference / 5;
        } else if(playerChecker == 2) {
            reference = Player_MonkStats.velocidadMovimiento;
            indice = reference / 5;
        } else if(playerChecker == 3) {
            reference = Player_MonkStats.velocidadMovimiento;
            indice = reference / 5;
        }
        // While montChecker is set the text keeps its last value; once loss is set it shows the
        // game over message instead.
        if(!Player_SurvivorStats.montChecker && !Player_SurvivorStats.loss) {
            // Distance is the character's x position scaled by 0.1, so x = 123.4 shows "12.34
            // metros"; left of zero it turns negative.
            distancia = (character.transform.position.x * 0.1f);
            metersInterface.text = distancia.ToString("0.00") + " metros";
        } else if(Player_SurvivorStats.loss) {
            metersInterface.text = "GAME \n OVER";
        }
    }
}
