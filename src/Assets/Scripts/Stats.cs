/*
 * Loads the stored loss counters, the collected-bottle count and the high score from PlayerPrefs
 * once, at Start. It writes them into UI texts every frame and logs them to the console when S is
 * pressed. Values changed in PlayerPrefs while this scene runs do not appear until Start runs
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class Stats : MonoBehaviour
{
    public Text MHLoss; //stat muerte obstaculo menor
    public Text NWLoss; //estat muerte obstaculo sin agua
    public Text BHLoss; //stat muerte obsaculo mayor
    public Text NSLoss; //stat muerte arena movediza
    public Text wCont;//estat de las aguas recogidas
    public Text record; //mepejos tiempo
    public Text totalLoss;


    private int cont1;
    private int cont2;
    private int cont3;
    private int cont4;
    private int cont5;
    private int total;
    private float hs;

    void Start()
    {
        cont1 = PlayerPrefs.GetInt("MHLoss",0);
        cont2 = PlayerPrefs.GetInt("NWLoss",0);
        cont3 = PlayerPrefs.GetInt("BHLoss",0);
        cont4 = PlayerPrefs.GetInt("NSLoss",0);
        cont5 = PlayerPrefs.GetInt("wCont", 0);
        // The bottle count cont5 is not a loss, so it stays out of the total; for example, 2+1+0+3
        // gives 6.
        total = cont1 + cont2 + cont3 + cont4;
        hs = PlayerPrefs.GetFloat("highScore", 0f);
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.S))
        {
            Debug.Log("Total de partidas perdidas: " + total.ToString());
            // The log order differs from the field order: cont3 is the rock count and cont1 the
            // cactus count, matching the BHLoss and MHLoss labels below.
            Debug.Log("Muertes por roca " + cont3.ToString() + " veces");
            Debug.Log("Muertes por cactus " + cont1.ToString() + " veces");
            Debug.Log("Muertes por sed " + cont2.ToString() + " veces");
            Debug.Log("Muertes por arena movediza " + cont4.ToString() + " veces");
            Debug.Log("Botellas recogidas: " + cont5.ToString());
        }

        MHLoss.text = (cont1.ToString("0") + " caídas por obstaculos menores.");
        NWLoss.text = (cont2.ToString("0") + " caídas por escasez de agua.");
        BHLoss.text = (cont3.ToString("0") + " caídas por obstaculos grandes (rocas).");
        NSLoss.text = (cont4.ToString("0") + " veces detenido por las arenas .");
        wCont.text = (cont5.ToString("0") + " numero de botellas recogidas.");
        totalLoss.text = (total.ToString("0") + " caídas totales.");
        record.text = ("Record: " + hs.ToString("0.0") + "metros corriendo en las dunas.");
    }
}
