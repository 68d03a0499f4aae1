/*
 * Spins around the z axis at speed degrees per second, reversed when DirectRight is false.
 */
using UnityEngine;

public class WindMill : MonoBehaviour
{
	private void Start()
	{
		if (!DirectRight) {
			speed *= -1f;
		}
	}

	private void Update()
	{
		transform.Rotate (Vector3.forward, speed * Time.deltaTime);
	}

	public bool DirectRight = true;

	public float speed = 40f;
}
