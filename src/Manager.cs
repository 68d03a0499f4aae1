using UnityEngine;

public class Manager : MonoBehaviour
{
    public GameObject frisbee2;

    public GameObject posi;

    public static Manager instance;

    // Start is called before the first frame update
    void Start()
    {
        // Set in Start, so other scripts' Awake methods run before this is assigned.
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
