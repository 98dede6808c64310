// Plain stand-in for the Heyzap SDK: not the ad service. An interstitial is ready after Start and
// a Fetch; showing it logs one line and uses it up.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 1;
        internal static bool started;

        public static void Start(string publisherId, int options) => started = true;

        /// <summary>Host's part: forgets the start and any fetched ad.</summary>
        public static void Reset() => started = HZInterstitialAd.fetched = false;
    }

    public static class HZInterstitialAd
    {
        internal static bool fetched;

        public static void Fetch() => fetched = HeyzapAds.started;

        public static bool IsAvailable() => fetched;

        public static void Show()
        {
            if (!fetched) return;
            fetched = false;
            Debug.Log("Heyzap interstitial shown");
        }
    }
}
