using UnityEngine;

public class OnObjects : MonoBehaviour {
  public  GameObject TargetWall;
	// Use this for initialization
    public static OnObjects instance;
	/// <summary>
	/// Each Start overwrites instance, so it holds the last started object.
	/// </summary>
	void Start () {
        instance = this;
	}
	void Aweak()
    {
        
    }
	// Update is called once per frame
	void Update () {
	}

    void off()
    {
    }

}
