using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using StartApp;
using Heyzap;

/// <summary>
/// Shows one native content ad in AdContainer, like AppInstallAD, and also shows the advertiser
/// name.
/// </summary>
public class ContentAD : MonoBehaviour {
	public GameObject AdContainer;
	public RawImage AdIcon;
	public Text adHeadingText;
	public Text adBodyText;
	public Text adadvertiserText;
	private bool contentAdLoaded = false;
	private bool contentAdFailed = false;
	NativeContentAd contentAd = null;
	// Use this for initialization
	void Start () 
	{
		// Only a stored value of exactly 1 counts as paid removal, so an unset key still loads
		// ads.
		if ((PlayerPrefs.GetInt ("ADSUNLOCK") != 1)) 
		{
			LoadAD ();
		}
	}
	void Update()
	{
		// Hides the panel so an empty panel is never left showing.
		if (contentAdFailed) 
		{
			contentAdFailed = false;
			AdContainer.SetActive (false);
		}
		if (contentAdLoaded) 
		{
			// Content ads supply a logo instead of an icon, so the logo texture fills AdIcon.
			contentAdLoaded = false;
			AdContainer.SetActive (true);
			// Get Texts
			adHeadingText.text = contentAd.GetHeadlineText();
			adBodyText.text = contentAd.GetBodyText();
			// The advertiser text is displayed but never registered with the ad below.
			adadvertiserText.text = contentAd.GetAdvertiserText();
			// Get Icon Textures
			AdIcon.texture = contentAd.GetLogoTexture();
			contentAd.RegisterLogoImageGameObject(AdIcon.gameObject);
			contentAd.RegisterHeadlineTextGameObject(adHeadingText.gameObject);
			contentAd.RegisterBodyTextGameObject(adBodyText.gameObject);
		}
	}
	private void HandleNativeContentAdLoaded(object sender, NativeContentAdEventArgs args)
	{
		// Runs on the ad plugin's thread: AdContainer turns on in Update, with the texts and logo.
		this.contentAd = args.nativeAd;
		contentAdLoaded = true;
	}
	// failed to load callback
	void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		contentAdFailed = true;
	}
	public void LoadAD() 
	{
		AdLoader adLoader = new AdLoader.Builder (LanteVexADS.admobNativeID_Static).ForNativeContentAd ().Build ();
		adLoader.OnAdFailedToLoad += HandleNativeAdFailed;
		// Register a callback for when the native object has successfully been loaded
		adLoader.OnNativeContentAdLoaded += HandleNativeContentAdLoaded;
		// Load this native object with a generic ad request
		adLoader.LoadAd(new AdRequest.Builder().Build());
	}
}
