// Plain stand-in for the AdMob plugin (admob.Admob): not the ad service. It logs one line for each
// interstitial or banner it shows; an interstitial is ready only after an init with an
// interstitial id and a load, and showing uses it up.
using System.Collections.Generic;
using UnityEngine;

namespace admob
{
    public enum AdSize { Banner, MediumRectangle }

    public enum AdPosition { TOP_LEFT, TOP_CENTER }

    public class Admob
    {
        static Admob instance;
        string interstitialId;
        bool interstitialLoaded;

        /// <summary>The banners showing now, by name.</summary>
        public readonly Dictionary<string, AdSize> banners = new Dictionary<string, AdSize>();

        public static Admob Instance() => instance ??= new Admob();

        /// <summary>Host's part: forgets what was set up, loaded and shown.</summary>
        public static void Reset() => instance = null;

        public void initAdmob(string bannerId, string interstitialId) => this.interstitialId = interstitialId;

        public void loadInterstitial() => interstitialLoaded = !string.IsNullOrEmpty(interstitialId);

        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            if (!interstitialLoaded) return;
            interstitialLoaded = false;
            Debug.Log("AdMob interstitial shown");
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName)
        {
            banners[instanceName] = size;
            Debug.Log($"AdMob banner {size} shown at {position} as {instanceName}");
        }

        public void removeBanner(string instanceName) => banners.Remove(instanceName);
    }
}
