using UnityEngine;

public class OtherObjectsHit : MonoBehaviour {
    public GameObject partical;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnCollisionEnter(Collision other)
    {
        // Matches by name, so only objects named exactly "Arrow" move and show the shared
        // particle.
        if(other.gameObject.name == "Arrow")
        {
            partical.transform.position = other.transform.position;
            partical.SetActive(true);
        }
    }
}
