// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): no ad network is reachable, so every load fails.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Bottom }

    // What the banner, the interstitial and the rewarded ad share.
    public abstract class Ad
    {
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public void LoadAd(AdRequest request)
        {
            if (OnAdFailedToLoad != null)
                OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No ad network is reachable" });
        }

        public bool IsLoaded()
        {
            return false;
        }

        // Nothing is ever loaded, so there is nothing to show.
        public void Show()
        {
        }

        public void Destroy()
        {
        }
    }

    public class BannerView : Ad
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }
    }

    public class InterstitialAd : Ad
    {
        public InterstitialAd(string adUnitId)
        {
        }
    }

    public class RewardedAd : Ad
    {
        public RewardedAd(string adUnitId)
        {
        }
    }
}
