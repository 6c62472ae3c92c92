// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api). It shows no ads; it only reports
// in the trace what it is asked to load, show and hide.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request) => Driver.Trace($"banner {adUnitId} loaded at {position}");
        public void Show() => Driver.Trace($"banner {adUnitId} shown");
        public void Hide() => Driver.Trace($"banner {adUnitId} hidden");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            // Counts as loaded at once; the real SDK loads over the network, and IsLoaded stays
            // false until that finishes.
            loaded = true;
            Driver.Trace($"interstitial {adUnitId} loaded");
        }

        public bool IsLoaded() => loaded;
        public void Show() => Driver.Trace($"interstitial {adUnitId} shown");
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
