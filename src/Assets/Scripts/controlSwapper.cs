/*
 * Shows either the arrows or the letters control object and stores the choice in PlayerPrefs under
 * "Mode"; Start restores it, swap flips it, and temp mirrors the saved value.
 */
using UnityEngine;

public class controlSwapper : MonoBehaviour
{

    public GameObject arrows;
    public GameObject letters;

    private int temp;

    // Start is called before the first frame update
    public void Start()
    {
        // A missing key means mode 1; any other stored value leaves both objects unchanged and
        // makes swap do nothing.
        temp = PlayerPrefs.GetInt("Mode",1);
        if (temp == 1)
        {
            arrows.SetActive(true);
            letters.SetActive(false);
        }else if(temp == 2)
        {
            arrows.SetActive(false);
            letters.SetActive(true);
        }
    }

    public void swap()
    {
        if (temp == 1)
        {
            PlayerPrefs.SetInt("Mode",2);
            arrows.SetActive(false);
            letters.SetActive(true);
            temp = 2;
        }else if (temp == 2)
        {
            PlayerPrefs.SetInt("Mode",1);
            arrows.SetActive(true);
            letters.SetActive(false);
            temp = 1;
        }
    }
}
