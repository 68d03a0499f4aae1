using UnityEngine;

/// <summary>
/// The mini game's arrow, tagged "Player" (TNTBomb explodes on it): a bird or a sheep it touches takes the hit.
/// </summary>
public class MiniArrow : MonoBehaviour
{
	void Start()
	{
		// Landed or off the screen by then; GameManager waits for the last one to go.
		Destroy(gameObject, 3f);
	}

	private void OnCollisionEnter2D(Collision2D other)
	{
		Bird bird = other.gameObject.GetComponent<Bird>();
		Sheep sheep = other.gameObject.GetComponent<Sheep>();
		if (bird)
		{
			bird.Damage();
			GameManager.Score++;
		}
		else if (sheep)
		{
			sheep.Damage();
		}
	}
}
