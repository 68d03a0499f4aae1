using UnityEngine;

public class MusicObj : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
 

    }

    // Update is called once per frame
    void Update () {
        // Any nonzero SoundStatus mutes; checked every frame so changes apply at once.
        if (PlayerPrefs.GetInt("SoundStatus") != 0)
        {
            GetComponent<AudioSource>().mute = true;
        }
        else
        {
            GetComponent<AudioSource>().mute = false;
        }
    }
}
