// Plain stand-in for Unity Ads (UnityEngine.Advertisements): not the ad service. It is ready once
// initialized, and each ad shown logs one line.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        /// <summary>Host's part: forgets the initialization.</summary>
        public static void Reset() => initialized = false;

        public static void Initialize(string gameId) => initialized = true;

        public static bool IsReady() => initialized;

        public static void Show()
        {
            if (initialized) Debug.Log("Unity Ads ad shown");
        }
    }
}
