using UnityEngine;

public class Train : MonoBehaviour
{
	public GameObject genrate;
	// Use this for initialization
	void Start () {
		
	}
	
  private void OnTriggerEnter(Collider other)
    {
        // Matched by exact object name.
        if (other.gameObject.name == "TrainEngine")
        {
        	Destroy(other.gameObject);
        }
        // Ground-tagged objects entering the trigger jump to genrate's position, which loops them.
        if (other.gameObject.tag == "Ground")
        {
           other.gameObject.transform.position = genrate.transform.position;
        }
    }
    // Update is called once per frame
    void Update () {
		
	}
}
