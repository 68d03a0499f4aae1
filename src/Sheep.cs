/*
 * Damage plays a sound, sets Run and hides the tutorial marker. After that the sheep slides a
 * fixed step each frame along local x, opposite in sign to its x scale.
 */
using UnityEngine;

public class Sheep : MonoBehaviour
{
	void Start ()
	{
		anim = GetComponent<Animator> ();
		speed *= transform.localScale.x * -1f;
		Tutorial.localScale = new Vector3 (transform.localScale.x, 1f, 1f);
	}
	
	void Update ()
	{
		if (hited) {
			transform.Translate (new Vector3 (speed, 0f, 0f));
		}
	}

	public void Damage()
	{
		SoundManager2d.PlaySfx(soundSheep);
		hited = true;
		anim.SetBool("Run", true);
		Tutorial.gameObject.SetActive(false);
	}
	
	public Transform Tutorial;
	public AudioClip soundSheep;
	private bool hited;

	private Animator anim;

	public float speed = 0.1f;
}
