/*
 * Holds the clips that other scripts play through the static instance. Every frame it mutes or
 * unmutes the attached AudioSource from the SoundStatus preference and sets its volume from the
 * Volume preference.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
    public static SoundManager instance;
    /// <summary>
    /// Starts with four empty slots. An inspector-assigned array replaces it.
    /// </summary>
    public AudioClip[] GreatAudios = new AudioClip[4];
    public AudioClip Ching;
    public AudioClip WowPerfect;
    public AudioClip ArrowShoot;
    public AudioClip TargetHit;
    public AudioClip Dhoop;
    public AudioClip CompleteDhoop;
    public AudioClip CoinsUp;
    public AudioClip PageSwap;
    public AudioClip Put;
    public AudioClip PutRace;
    public AudioClip CoinsRunning;
    public AudioClip NumberRunning;
    public AudioClip cheering;
    public AudioClip set1,set2,set3;
    public AudioClip SideCam;
    public AudioClip BowRunning;
    public AudioClip ButtonClick;
    public AudioClip CoinsHit;
    public AudioClip CutAudio;
    public AudioClip PlayerCurrent;
    public AudioClip Watermelonhit;
    // Use this for initialization
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {

        // A value of 0 means sound on. Any other value mutes the source.
        if (PlayerPrefs.GetInt("SoundStatus") == 0)
        {
            GetComponent<AudioSource>().mute = false;
        }
        else
        {
            GetComponent<AudioSource>().mute = true;
        }
        // GetFloat returns 0 when Volume was never saved, so the source stays silent until that
        // key is set.
        GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("Volume");
    }
}
