// Stand-in for the AdMob plug-in (GoogleMobileAds.Api), an ad service: no network; a load completes at
// once and raises its events, a show prints what it shows, and a destroyed banner shows nothing.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Console.WriteLine("AdMob: initialised " + appId);
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize("Banner"), MediumRectangle = new AdSize("MediumRectangle");
        readonly string name;
        AdSize(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

    public class BannerView
    {
        readonly AdSize size;
        readonly AdPosition position;
        bool loaded, visible = true, destroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            size = adSize;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            if (destroyed) return;
            loaded = true;
            if (visible) Console.WriteLine("AdMob: " + size + " banner shown at " + position);
        }

        public void Show()
        {
            if (destroyed) return;
            visible = true;
            if (loaded) Console.WriteLine("AdMob: " + size + " banner shown at " + position);
        }

        public void Hide()
        {
            visible = false;
            Console.WriteLine("AdMob: " + size + " banner hidden");
        }

        public void Destroy()
        {
            destroyed = true;
            Console.WriteLine("AdMob: " + size + " banner destroyed");
        }
    }

    public class InterstitialAd
    {
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => loaded = true;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("AdMob: interstitial shown");
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
        public string Type;
        public double Amount;
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed, OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<Reward> OnAdRewarded;
        bool loaded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            loaded = true;
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("AdMob: rewarded video shown");
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
            OnAdClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
