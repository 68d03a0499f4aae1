/*
 * On an arrow collision, switches to the side-view camera and shows Arrow 0.2 s later. Another 0.3
 * s after that, it hides Balloon and starts the particle object.
 */
using UnityEngine;

public class PipeShot : MonoBehaviour {
    public GameObject Cameraforsideview, Arrow, partical, Balloon;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.name == "Arrow")
        {
            Cameraforsideview.GetComponent<Camera>().enabled = true;
            Invoke("start",0.2f);

        
        }
    }
    void start()
    {
        Arrow.SetActive(true);
        Invoke("End", 0.3f);
    }
    void End()
    {
        Balloon.SetActive(false);

        partical.SetActive(true);
    }
}
