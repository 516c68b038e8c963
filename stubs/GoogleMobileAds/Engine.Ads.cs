// Stand-in for the ad networks' records (Google Mobile Ads, Unity Ads, AdColony), read by a host or test: ads shown.
using System.Collections.Generic;

namespace UnityEngine
{
    public static partial class Engine
    {
        // Every ad put on screen, in order: "admob-banner:<unit>", "admob-interstitial:<unit>",
        // "unityads:<placement>", "adcolony:<zone>", "adcolony-v4vc:<zone>".
        public static IReadOnlyList<string> AdsShown => AdRecordings.shown;

        // Banners loaded, not hidden and not destroyed.
        public static int VisibleBanners => GoogleMobileAds.Api.BannerView.VisibleCount;
    }

    internal static class AdRecordings
    {
        internal static readonly List<string> shown = new List<string>();

        static AdRecordings() { Engine.RegisterReset(() => shown.Clear()); }

        internal static void Shown(string ad) => shown.Add(ad);
    }
}
