/*
 * Shows only the parachute box whose name matches the saved "parabox" counter. When an arrow hits
 * that box, it hides the box and the arrow cameras, reveals a, b and c, and advances the counter.
 */
using UnityEngine;

public class Parashoot : MonoBehaviour {

    public int parash;
    public GameObject a, b, c, offpara;
	// Use this for initialization
	void Start () {
		if(!PlayerPrefs.HasKey("parabox"))
        {
            PlayerPrefs.SetInt("parabox", 1);
        }
        this.gameObject.SetActive(false);
        // Contains matches by substring, so with the counter at 1 a box named "Parashootbox12"
        // also stays active.
        if (gameObject.name.Contains("Parashootbox" + PlayerPrefs.GetInt("parabox")))
        {
            gameObject.SetActive(true);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ground")
        {
            Destroy(gameObject);
        }
        if (other.name == "Arrow")
        {
            other.gameObject.transform.GetChild(2).GetComponent<Camera>().enabled = false;
            shooot.instance.arrowCam.enabled = false;
            gameObject.GetComponent<LeftRightRotator>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            offpara.GetComponent<MeshRenderer>().enabled = false;
            a.SetActive(true);
            b.SetActive(true);
            c.SetActive(true);
            // The raised counter takes effect the next time Start runs.
            PlayerPrefs.SetInt("parabox", PlayerPrefs.GetInt("parabox") + 1);
        }
    }

}
