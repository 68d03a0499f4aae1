/*
 * Bumps a saved counter each time this starts, and when the count is a multiple of five, shows an
 * ad one second later. It tries Unity Ads first, else the Google interstitial.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UIGameFail : MonoBehaviour
{
	void Start() {
		if(!PlayerPrefs.HasKey("MiniGameCounter")) {
			PlayerPrefs.SetInt("MiniGameCounter",0);
		} else {
			PlayerPrefs.SetInt("MiniGameCounter", PlayerPrefs.GetInt("MiniGameCounter") + 1 );
		}
		// The first run stores 0, which also passes this test.
		if(PlayerPrefs.GetInt("MiniGameCounter") % 5 == 0) {
			Invoke("ShowAd",1);
		}
		SoundManager2d.PlaySfx(soundFail);
	}
	void ShowAd() {
		if (Advertisement.IsReady())
			Advertisement.Show();
		else if(GoogleMobileAdsDemoScript.instance) {
			GoogleMobileAdsDemoScript.instance.ShowInterstitial();
			GoogleMobileAdsDemoScript.instance.RequestInterstitial();
		}
	}

	public AudioClip soundFail;
}
