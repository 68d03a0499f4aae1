using UnityEngine;

public class RotationPong : MonoBehaviour {

    public float speed;
    public Vector3 fromVector, toVector;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // t runs 0 to 1 and back, one leg per 1/speed seconds; e.g. speed 0.5 takes 2 seconds each
        // way.
        float t = Mathf.PingPong(Time.time * speed, 1);
        Quaternion from = Quaternion.Euler(fromVector);
        Quaternion to = Quaternion.Euler(toVector);
        transform.localRotation = Quaternion.Lerp(from, to, t);
    }
}
