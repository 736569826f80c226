// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds): there is no ad network here, so a loaded
// ad is a blank one. An interstitial raises OnAdLoaded on the next frame (the example calls
// RaiseLoaded), its Show prints one line and keeps it on screen, where the example can tap it.
using UnityEngine;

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

    public class InterstitialAd
    {
        static readonly List<InterstitialAd> loading = new();

        // The interstitial that the player sees now; null when none.
        public static InterstitialAd onScreen { get; private set; }

        readonly string adUnitId;

        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<EventArgs> OnAdLeavingApplication;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loading.Add(this);
        }

        public void Show()
        {
            Console.WriteLine("ad " + adUnitId);
            onScreen = this;
        }

        // Called by the engine (the example) once a frame: the ads loaded since the last frame are ready.
        public static void RaiseLoaded()
        {
            var loaded = loading.ToArray();
            loading.Clear();
            foreach (var ad in loaded)
                ad.OnAdLoaded?.Invoke(ad, EventArgs.Empty);
        }

        // The player taps the ad on screen and leaves the game for it.
        public static bool Tap()
        {
            var ad = onScreen;
            onScreen = null;
            ad?.OnAdLeavingApplication?.Invoke(ad, EventArgs.Empty);
            return ad != null;
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        // A blank banner: nothing to show.
        public void LoadAd(AdRequest request)
        {
        }
    }
}
