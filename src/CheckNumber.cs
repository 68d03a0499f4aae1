using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;

/// <summary>
/// Keeps one instance that persists across scene loads and holds My1.
/// </summary>
public class CheckNumber : MonoBehaviour
{
    public static CheckNumber instance;
    public string My1;
    

    // Start is called before the first frame update
    void Start()
    {
        // Registration happens in Start, not Awake, so other scripts that read instance in their
        // own Awake may still see null.
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            // A second copy brought in by a scene reload removes itself so the first stays the
            // only one.
            Destroy(gameObject);
        }
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
