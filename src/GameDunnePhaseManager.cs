using UnityEngine;

public class GameDunnePhaseManager : MonoBehaviour {//Esta clase modula el avance día a día y revisa el estado de PlayerPrefs
    public GameObject Controller1; public static int day; public static int mode; public int indicador;

    // Start is called before the first frame update
    void Start() {
        mode = PlayerPrefs.GetInt("Mode", 1);
        day = PlayerPrefs.GetInt("Day", 1);
        indicador = PlayerPrefs.GetInt("Player", 1);
        if (indicador == 1) {
            Controller1.SetActive(true);
        }
    }

    public void dayChronicles() {
        day += 1;
        PlayerPrefs.SetInt("Day", day);
    }
}
