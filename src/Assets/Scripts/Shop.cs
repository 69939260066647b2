using UnityEngine;

public class Shop : MonoBehaviour
{
    public GameObject[] ofert;
    public int rand;
    // Start is called before the first frame update
    void Start()
    {
        rand = randomize();
        GameObject uCl = Instantiate(ofert[rand]);
        uCl.transform.SetParent(this.transform);
    }

    public int randomize()
    {
        return Random.Range(0, ofert.Length);
    }
}
