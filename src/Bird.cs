/*
 * While alive, the bird patrols between pos1 and pos2 and sets its x scale to face the way it
 * moves. Damage disables its collider and animator, then after 0.1 seconds turns on gravity and
 * disables the script, so it falls.
 */
using System.Collections;
using UnityEngine;

public class Bird : MonoBehaviour
{
	void Start ()
	{
	}

	private void FixedUpdate()
	{
		if (!isDead) {
			if (MoveRight) {
				transform.localScale = new Vector3 (1f, 1f, 1f);
				transform.position = Vector3.MoveTowards (transform.position, pos2.position, speed * Time.deltaTime);
				// Within 0.1 units of the target it turns back, so it keeps going back and forth.
				if (Vector3.Magnitude (transform.position - pos2.position) < 0.1f) {
					MoveRight = false;
				}
			}
			else {
				transform.localScale = new Vector3 (-1f, 1f, 1f);
				transform.position = Vector3.MoveTowards (transform.position, pos1.position, speed * Time.deltaTime);
				if (Vector3.Magnitude (transform.position - pos1.position) < 0.1f) {
					MoveRight = true;
				}
			}
		}
	}
	
	public void Damage() {
		SoundManager2d.PlaySfx(deadSound);
		isDead = true;
		GetComponent<CircleCollider2D>().enabled = false;
		GetComponent<Animator>().enabled = false;
		StartCoroutine(Wait(0.1f));
	}

	private IEnumerator Wait(float time)
	{
		yield return new WaitForSeconds (time);
		// Disabling the script here stops FixedUpdate for good.
		GetComponent<Rigidbody2D> ().gravityScale = 1f;
		enabled = false;
	}

	public Transform pos1;

	public Transform pos2;

	private bool isDead;

	public float speed = 2f;

	private bool MoveRight = true;

	public AudioClip deadSound;
}
