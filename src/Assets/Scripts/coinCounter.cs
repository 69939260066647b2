using UnityEngine;
using UnityEngine.UI;

public class coinCounter : MonoBehaviour
{
    public Text coinSave;
    float coin;
    float checker;
    // Start is called before the first frame update
    void Start()
    {

        coin = PlayerPrefs.GetFloat("Coins", 0f);
        checker = coin;
        coinSave.text = coin.ToString("0.0");
    }

    // Update is called once per frame
    void Update()
    {
        coinSave.text = coin.ToString("0.0");
        if (checker != (PlayerPrefs.GetFloat("Coins", 0f)))
        {
            actualizar();
        }
    }

    void actualizar()
    {
        coin = PlayerPrefs.GetFloat("Coins", 0f);
        checker = coin;
    }
}
