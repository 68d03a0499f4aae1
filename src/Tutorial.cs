/*
 * Destroys itself once any key is held or the level isn't 1.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
	private void Update()
	{
		if (Input.anyKey || GameManager.instance.levelNumber != 1)
		{
			Destroy(gameObject);
		}
	}
}
