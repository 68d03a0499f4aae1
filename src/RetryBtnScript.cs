/*
 * Reloads the current scene from the retry button or after a rewarded ad, depending on game state.
 * In normal play, a click reloads only after the level is completed or failed. In free-coins mode,
 * each game type compares its saved progress against a check value and either reloads or shows a
 * locked-level panel. ShowReward tries a Unity Ads rewarded video first and falls back to the
 * Google Mobile Ads script.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class RetryBtnScript : MonoBehaviour {
   

    // Use this for initialization
    void Start () {
		// Needs a Button on the same object; without one, btn is null and the next line throws.
		Button btn = GetComponent<Button> ();
		btn.onClick.AddListener (TaskOnClick);
	}

    public void ShowReward()
    {

        if (Advertisement.IsReady("rewardedVideo"))
        {
            // The reload waits for HandleShowResult, which Unity Ads calls when the video ends.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Debug.Log("Showing Videos");
            Advertisement.Show("rewardedVideo", options);
        }
        else 
        {

            if (GoogleMobileAdsDemoScript.instance) 
            {
                // After showing, the next rewarded video is requested so one is ready for a later
                // call.
                GoogleMobileAdsDemoScript.instance.ShowRewardBasedVideo();
                GoogleMobileAdsDemoScript.instance.RequestRewardBasedVideo();

                // On this fallback path the scene reloads at once, without waiting for a reward
                // result.
                if (!ScoresManager.instance.FreeCoins)
                {
                    SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
                    InGameUIManager.instance.waitLoad.SetActive(true);
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }


            }
           
        }

    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            // Only a finished video reloads, and only outside free-coins mode; a skipped or failed
            // video leaves the player where they are.
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                if (!ScoresManager.instance.FreeCoins)
                {
                    SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
                    InGameUIManager.instance.waitLoad.SetActive(true);
                    SceneManager.LoadScene(SceneManager.GetActiveScene().name);
                }
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }


    void TaskOnClick(){
        Debug.Log("c" + PlayerPrefs.GetInt("Count"));
        Debug.Log("cc" + PlayerPrefs.GetInt("CountCheck"));

        if (!ScoresManager.instance.FreeCoins)
        {
            if (ScoresManager.isCompleted == true || ScoresManager.isFailed == true)
            {
                SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
                InGameUIManager.instance.waitLoad.SetActive(true);
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }
        }

        if (ScoresManager.instance.FreeCoins)

        {
            Debug.Log("count" + PlayerPrefs.GetInt("Count") + "CountCheck" + PlayerPrefs.GetInt("CountCheck"));
            // The mode flags are tried in the order balloons, Bottle, Frisbee, BoardComplete. The
            // first flag that is set with progress not above its check value reloads. For example,
            // with balloons set, Count 3 and CountCheck 5 reloads, but Count 6 falls through to
            // the next flag.
            if (ScoresManager.instance.balloons && PlayerPrefs.GetInt("Count") <= PlayerPrefs.GetInt("CountCheck"))
            {
                SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
                InGameUIManager.instance.waitLoad.SetActive(true);
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }
            else if (ScoresManager.instance.Bottle && PlayerPrefs.GetInt("Bottle") <= PlayerPrefs.GetInt("CountCheck2"))
            {
                SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
         
                InGameUIManager.instance.waitLoad.SetActive(true);
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }
            else if (ScoresManager.instance.Frisbee && PlayerPrefs.GetInt("FreesBee") <= PlayerPrefs.GetInt("CountCheck3"))
            {
                SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
                InGameUIManager.instance.waitLoad.SetActive(true);
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }
            else if (ScoresManager.instance.BoardComplete && PlayerPrefs.GetInt("Train") <= PlayerPrefs.GetInt("CountCheck4"))
            {
                SoundManager.instance.GetComponent<AudioSource>().PlayOneShot(SoundManager.instance.ButtonClick);
                InGameUIManager.instance.waitLoad.SetActive(true);
                SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            }
            else
            {
                // Reached when no set mode passes its check: the panel slides to local x 0 over
                // 0.5 s after a 0.1 s delay.
                iTween.MoveTo(InGameUIManager.instance.DontHave.gameObject, iTween.Hash("x", 0f, "islocal", true, "time", .5f, "delay", .1f));
                InGameUIManager.instance.DontText.text = "THIS LEVEL IS LOCKED GO TO HOME AND TRY TO UNLOCK LEVEL";
            }

        }
      
    }

    void click()
    {
        ShootingTimmer.instance.temp();
    }
}
