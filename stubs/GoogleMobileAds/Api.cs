// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): an ad loads at once, shows, and reports back through its events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize(320, 50);

        public AdSize(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public class AdRequest
    {
        AdRequest(Builder builder) { TestDevices = new List<string>(builder.testDevices); }

        public List<string> TestDevices { get; }

        public class Builder
        {
            internal readonly List<string> testDevices = new List<string>();

            public Builder AddTestDevice(string deviceId)
            {
                testDevices.Add(deviceId);
                return this;
            }

            public AdRequest Build() => new AdRequest(this);
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class BannerView
    {
        static readonly HashSet<BannerView> visible = new HashSet<BannerView>();

        static BannerView() { Engine.RegisterReset(() => visible.Clear()); }

        internal static int VisibleCount => visible.Count;

        readonly string adUnitId;
        bool loaded, hidden, destroyed;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            AdSize = adSize;
            Position = position;
        }

        internal AdSize AdSize { get; }
        internal AdPosition Position { get; }

        // A loaded banner is on screen unless hidden.
        public void LoadAd(AdRequest request)
        {
            if (destroyed) return;
            loaded = true;
            Update();
        }

        public void Show()
        {
            hidden = false;
            Update();
        }

        public void Hide()
        {
            hidden = true;
            Update();
        }

        public void Destroy()
        {
            destroyed = true;
            Update();
        }

        void Update()
        {
            if (loaded && !hidden && !destroyed)
            {
                if (visible.Add(this)) AdRecordings.Shown("admob-banner:" + adUnitId);
            }
            else visible.Remove(this);
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded, destroyed;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpening;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public void LoadAd(AdRequest request)
        {
            if (destroyed) return;
            loaded = true;
            // AdLoaded is raised synchronously inside LoadAd, before it returns, and
            // AdFailedToLoad is never raised; the real SDK loads over the network and raises these
            // events later.
            AdLoaded?.Invoke(this, EventArgs.Empty);
        }

        public bool IsLoaded() => loaded && !destroyed;

        // The ad covers the screen and the player closes it.
        public void Show()
        {
            if (!IsLoaded()) return;
            loaded = false;
            AdRecordings.Shown("admob-interstitial:" + adUnitId);
            // All three events fire synchronously within Show, before it returns, and
            // AdLeftApplication is never raised; in the real SDK AdClosed comes only once the
            // player dismisses the ad.
            AdOpening?.Invoke(this, EventArgs.Empty);
            AdClosing?.Invoke(this, EventArgs.Empty);
            AdClosed?.Invoke(this, EventArgs.Empty);
        }

        public void Destroy()
        {
            destroyed = true;
            loaded = false;
        }
    }
}
