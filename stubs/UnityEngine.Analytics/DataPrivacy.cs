// Plain stand-in for Unity Analytics' privacy service: it answers with the privacy URL that the
// host set, and with none set it reports a failure to the failure callback when one is given.
using System;

namespace UnityEngine.Analytics
{
    public static class DataPrivacy
    {
        /// <summary>Host's part: the URL that the service answers; null when it can't be reached.</summary>
        public static string privacyUrl;

        public static void FetchPrivacyUrl(Action<string> success, Action<string> failure = null)
        {
            if (privacyUrl != null) success(privacyUrl);
            else failure?.Invoke("The privacy service could not be reached");
        }
    }
}
