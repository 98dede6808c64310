using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using StartApp;
using Heyzap;

/// <summary>
/// Shows one Google Mobile Ads native app-install ad in AdContainer, unless the player has paid to
/// remove ads.
/// </summary>
public class AppInstallAD : MonoBehaviour {
	public GameObject AdContainer;
	public RawImage AdIcon;
	public Text adHeadingText;
	public Text adBodyText;
	private bool appInstallAdLoaded = false;
	private bool appInstallAdFailed = false;
	NativeAppInstallAd appInstallAd = null;
	// Use this for initialization
	void Start () 
	{
		// Any stored value other than 1, including an unset key that reads as 0, still loads ads.
		if ((PlayerPrefs.GetInt ("ADSUNLOCK") != 1)) 
		{
			LoadAD ();
		}
	}
	void Update()
	{
		// The load callbacks only set these flags, and the UI is shown and filled here on the main
		// thread. Clearing a flag first means each loaded ad fills the panel once.
		if (appInstallAdFailed) 
		{
			appInstallAdFailed = false;
			AdContainer.SetActive (false);
		}
		if (appInstallAdLoaded) 
		{
			appInstallAdLoaded = false;
			AdContainer.SetActive (true);
			// Get Texts
			adHeadingText.text = appInstallAd.GetHeadlineText();
			adBodyText.text = appInstallAd.GetBodyText();
			// Get Icon Textures
			AdIcon.texture = appInstallAd.GetIconTexture();
			// The registered objects must be the ones showing the ad's assets, so this runs after
			// the texts and icon are set.
			appInstallAd.RegisterIconImageGameObject(AdIcon.gameObject);
			appInstallAd.RegisterHeadlineTextGameObject(adHeadingText.gameObject);
			appInstallAd.RegisterBodyTextGameObject(adBodyText.gameObject);
		}
	}
	private void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
	{
		// Runs on the ad plugin's thread: the panel is shown and filled on the next Update.
		this.appInstallAd = args.nativeAd;
		appInstallAdLoaded = true;
	}
	// failed to load callback
	void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		appInstallAdFailed = true;
	}
	public void LoadAD() 
	{
		AdLoader adLoader = new AdLoader.Builder (LanteVexADS.admobNativeID_Static).ForNativeAppInstallAd ().Build ();
		adLoader.OnAdFailedToLoad += HandleNativeAdFailed;
		// Register a callback for when the native object has successfully been loaded
		adLoader.OnNativeAppInstallAdLoaded += HandleNativeAppInstallAdLoaded;
		// Load this native object with a generic ad request
		adLoader.LoadAd(new AdRequest.Builder().Build());
	}
}
