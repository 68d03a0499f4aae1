using UnityEngine;

public class ScrollPosition : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Integer division groups levels by ten, so UnlockLevel 25 gives 2 * 350 = 700.
        int values = (PlayerPrefs.GetInt("UnlockLevel")/10)*350;
        print((PlayerPrefs.GetInt("UnlockLevel") / 10) +"          "+values);
        transform.localPosition = new Vector3(transform.localPosition.x, values, transform.localPosition.z);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
