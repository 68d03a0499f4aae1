using UnityEngine;

public class Ring : MonoBehaviour {
    public GameObject Wall;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Runs each physics step the arrow stays inside; repeat calls just keep the wall hidden.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if(other.gameObject.name == "Arrow")
        {
            Wall.SetActive(false);
        }
    }
}
