// Plain stand-in for the Google Mobile Ads native ads (GoogleMobileAds.Api): not the ad service.
// With no ad server here, a load fails unless the host has handed the stand-in a native ad of that
// kind to deliver; a delivered ad logs one line. As on a device, the answer comes on the plugin's
// own thread, and an exception thrown there is logged, not passed to the game.
using System;
using System.Collections.Generic;
using System.Threading;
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

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class NativeAppInstallAdEventArgs : EventArgs
    {
        public NativeAppInstallAd nativeAd;
    }

    public class NativeContentAdEventArgs : EventArgs
    {
        public NativeContentAd nativeAd;
    }

    /// <summary>What both kinds of native ad hold: texts, and the objects registered as showing them.</summary>
    public abstract class NativeAd
    {
        readonly string headline, body;
        public readonly List<GameObject> registered = new List<GameObject>();

        protected NativeAd(string headline, string body) { this.headline = headline; this.body = body; }

        public string GetHeadlineText() => headline;
        public string GetBodyText() => body;

        protected bool Register(GameObject go)
        {
            registered.Add(go);
            return true;
        }

        public bool RegisterHeadlineTextGameObject(GameObject go) => Register(go);
        public bool RegisterBodyTextGameObject(GameObject go) => Register(go);
    }

    public class NativeAppInstallAd : NativeAd
    {
        readonly Texture2D icon;

        public NativeAppInstallAd(string headline, string body, Texture2D icon) : base(headline, body) { this.icon = icon; }

        public Texture2D GetIconTexture() => icon;
        public bool RegisterIconImageGameObject(GameObject go) => Register(go);
    }

    public class NativeContentAd : NativeAd
    {
        readonly string advertiser;
        readonly Texture2D logo;

        public NativeContentAd(string headline, string body, string advertiser, Texture2D logo) : base(headline, body)
        {
            this.advertiser = advertiser;
            this.logo = logo;
        }

        public string GetAdvertiserText() => advertiser;
        public Texture2D GetLogoTexture() => logo;
        public bool RegisterLogoImageGameObject(GameObject go) => Register(go);
    }

    public class AdLoader
    {
        /// <summary>Host's part: the native ads to deliver; with none, a load of that kind fails.</summary>
        public static NativeAppInstallAd appInstallAdToServe;
        public static NativeContentAd contentAdToServe;

        bool appInstall, content;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<NativeAppInstallAdEventArgs> OnNativeAppInstallAdLoaded;
        public event EventHandler<NativeContentAdEventArgs> OnNativeContentAdLoaded;

        public void LoadAd(AdRequest request)
        {
            var plugin = new Thread(() =>
            {
                try { Deliver(); }
                catch (Exception e) { Debug.Log("AdMob callback failed: " + e.Message); }
            });
            plugin.Start();
            plugin.Join();
        }

        void Deliver()
        {
            if (appInstall && appInstallAdToServe != null)
            {
                Debug.Log("AdMob native app-install ad delivered");
                OnNativeAppInstallAdLoaded?.Invoke(this, new NativeAppInstallAdEventArgs { nativeAd = appInstallAdToServe });
            }
            else if (content && contentAdToServe != null)
            {
                Debug.Log("AdMob native content ad delivered");
                OnNativeContentAdLoaded?.Invoke(this, new NativeContentAdEventArgs { nativeAd = contentAdToServe });
            }
            else OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad to show" });
        }

        public class Builder
        {
            readonly AdLoader loader = new AdLoader();

            public Builder(string adUnitId) { }

            public Builder ForNativeAppInstallAd()
            {
                loader.appInstall = true;
                return this;
            }

            public Builder ForNativeContentAd()
            {
                loader.content = true;
                return this;
            }

            public AdLoader Build() => loader;
        }
    }
}
