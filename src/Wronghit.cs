using UnityEngine;
using UnityEngine.UI;
public class Wronghit : MonoBehaviour {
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
        // Only an object named exactly "Arrow" counts. Needs an Animator with a "Death" trigger,
        // and the fail score is computed before the level fails.
        if (other.gameObject.name == "Arrow")
        {
            gameObject.GetComponent<Animator>().SetTrigger("Death");
            ScoresManager.instance.failscorecal();
            ScoresManager.instance.LevelFail();
        }
    }
}
