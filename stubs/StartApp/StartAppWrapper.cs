// Plain stand-in for the StartApp SDK: not the ad service. showAd shows an ad even with nothing
// loaded; Back shows the loaded ad and answers true, else answers false. Each ad shown logs a line.
using UnityEngine;

namespace StartApp
{
    public static class StartAppWrapper
    {
        static bool loaded;

        /// <summary>Host's part: forgets the loaded ad.</summary>
        public static void Reset() => loaded = false;

        public static void init() { }

        public static void loadAd() => loaded = true;

        public static void showAd()
        {
            loaded = false;
            Debug.Log("StartApp ad shown");
        }

        public static void showSplash() => Debug.Log("StartApp splash shown");

        public static bool onBackPressed(string gameObjectName)
        {
            if (!loaded) return false;
            showAd();
            return true;
        }
    }
}
