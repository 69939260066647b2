using UnityEngine;
using UnityEngine.UI;

public class NewSessionGame : MonoBehaviour
{
    public Button A;
    public GameObject showA;

    public Button B;
    public GameObject showB;

    int reference;
    // Start is called before the first frame update
    void Start()
    {
        reference = PlayerPrefs.GetInt("Start",0);

        //Muestra el texto que sale al primer día presionando el boton correspondiente y si no lo muestra en el segundo día
        if(reference == 0){
            showA.SetActive(true);
            A.Select();
        }
        else{
            showB.SetActive(true);
            B.Select();
        }
    }

}
