using UnityEngine;

/// <summary>
/// The mini game's sound object; needs an AudioSource.
/// </summary>
public class SoundManager2d : MonoBehaviour
{
	public static SoundManager2d instance;

	void Awake()
	{
		instance = this;
	}

	public static void PlaySfx(AudioClip clip)
	{
		instance.GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
