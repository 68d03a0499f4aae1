using UnityEngine;

public class LockingOffBottle : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0, so the first start stores 1.
        PlayerPrefs.SetInt("Bottle", PlayerPrefs.GetInt("Bottle") + 1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
