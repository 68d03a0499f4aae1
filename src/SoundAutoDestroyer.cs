using UnityEngine;

public class SoundAutoDestroyer : MonoBehaviour {
	AudioClip ac;
	// Use this for initialization
	void Start () {
		ac = GetComponent<AudioSource>().clip;
		// The object lives exactly as long as its clip. Requires an AudioSource with a clip
		// assigned.
		Invoke ("killSelf",ac.length);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void killSelf(){
		Destroy (gameObject);
	}
}
