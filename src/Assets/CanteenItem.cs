using UnityEngine;

public class CanteenItem : MonoBehaviour
{
    /// <summary>
    /// This class has no trigger handler. The flag is only cleared, when an instance starts.
    /// </summary>
    public static bool canteen;
    // Start is called before the first frame update
    void Start()
    {
        canteen = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
