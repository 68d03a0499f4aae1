/*
 * Drifts leftward a fixed step each frame at a random speed per cloud, and jumps back to x = 7
 * once no camera sees it.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
{
	void Start ()
	{
		speed = Random.Range (speedMin, speedMax) * -1f;
	}

	
	void Update ()
	{
		transform.Translate (new Vector3 (speed, 0f, 0f));
	}
	
	void OnBecameInvisible ()
	{
		transform.position = new Vector3 (7f, transform.position.y, transform.position.z);
	}

	private float speed;

	public float speedMin = 0.005f;

	public float speedMax = 0.009f;
}
