/*
 * Exposes one public method that deactivates its own game object.
 */
using UnityEngine;

public class UIOutOfArrow : MonoBehaviour
{
	public void DisActive()
	{
		gameObject.SetActive(false);
	}
}
