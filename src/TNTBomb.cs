/*
 * Explodes when hit by a Player-tagged collider, which it also destroys, or by anything else at a
 * relative speed of 5 or more. It then plays a sound, spawns the effect and removes itself.
 */
using UnityEngine;

public class TNTBomb : MonoBehaviour
{
	private void OnCollisionEnter2D(Collision2D other)
	{
		if (other.collider.CompareTag ("Player")) {
			Destroy (other.collider.transform.gameObject);
			Damage ();
		} else {
			if (other.relativeVelocity.magnitude >= 5f) {
				Damage ();
			}
		}
	}

	private void Damage()
	{
		SoundManager2d.PlaySfx(soundExplosion);
		GetComponent<SpriteRenderer> ().enabled = false;
		Instantiate (ExplosionFX, transform.position, Quaternion.identity);
		Destroy (gameObject);
	}
	
	public GameObject ExplosionFX;

	public AudioClip soundExplosion;
}
