using UnityEngine;

public class scriptforlightning : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes the effect two seconds after it spawns, in scaled time.
        Invoke("destroyself", 2);
    }
    void destroyself()
    {
        Destroy(gameObject);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
