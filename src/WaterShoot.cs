/*
 * When a collider whose GameObject is named exactly "Arrow" hits this object, hides the arrow's
 * first child mesh and swaps BallAnim for the Arrow and partical objects.
 */
using UnityEngine;

public class WaterShoot : MonoBehaviour {

    public GameObject Arrow,BallAnim;
    public GameObject partical;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    void OnCollisionEnter(Collision other)
    {
        
        if (other.gameObject.name == "Arrow")
        {
            
            other.gameObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;
            Arrow.SetActive(true);
            BallAnim.SetActive(false);
            partical.SetActive(true);
            
        }
    }
}
