/*
 * Keeps one ad holder alive across scene loads and prepares three ads from it: a bottom banner, an
 * interstitial and a rewarded video. Awake creates the banner and calls both request methods, so
 * the show methods find ads only after Awake has run. Every load sends a failure to one handler,
 * which only logs it. A saved NoAdsDone of 1 stops the banner and interstitial requests, while the
 * rewarded video is requested whatever its value.
 */
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// One kept instance; the banner and interstitial are loaded only while no-ads is not bought.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {
    public static GoogleMobileAdsDemoScript instance;
    public BannerView bannerView;
    public string bannerId = "banner", interstitialId = "interstitial", rewardedId = "rewardedVideo";
    InterstitialAd interstitial;
    RewardedAd rewardedAd;

    void Awake() {
        // A later copy, such as one in a reloaded scene, removes itself and builds no ads of its
        // own.
        if (instance) {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        bannerView = new BannerView(bannerId, AdSize.Banner, AdPosition.Bottom);
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        if (PlayerPrefs.GetInt(GameEnum.NoAdsDone) != 1) {
            bannerView.LoadAd(new AdRequest.Builder().Build());
        }
        RequestInterstitial();
        RequestRewardBasedVideo();
    }

    public void RequestInterstitial() {
        if (PlayerPrefs.GetInt(GameEnum.NoAdsDone) == 1) {
            return;
        }
        if (interstitial != null) {
            interstitial.Destroy();
        }
        interstitial = new InterstitialAd(interstitialId);
        interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowInterstitial() {
        if (interstitial != null && interstitial.IsLoaded()) {
            interstitial.Show();
        }
    }

    public void RequestRewardBasedVideo() {
        rewardedAd = new RewardedAd(rewardedId);
        rewardedAd.OnAdFailedToLoad += HandleAdFailedToLoad;
        rewardedAd.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowRewardBasedVideo() {
        if (rewardedAd.IsLoaded()) {
            rewardedAd.Show();
        }
    }

    void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
        Debug.Log("Ad failed to load: " + args.Message);
    }
}
