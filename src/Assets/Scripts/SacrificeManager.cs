using UnityEngine;

public class SacrificeManager : MonoBehaviour
{

    // Start is called before the first frame update
    public int selector;
    public GameObject[] spirit;
    void Start()
    {
        // The integer overload excludes the maximum, giving 0 to Length-1. The array needs at
        // least one entry.
        selector = Random.Range(0,spirit.Length);
        Debug.Log(selector);
        
    }

    // Update is called once per frame
    void Update()
    {
        spirit[selector].SetActive(true);
    }
}
