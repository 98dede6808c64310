/*
 * Runs each network's setup from the first instance's Start, guarded by a static flag, so later
 * copies, such as one in a reloaded scene, are destroyed in Awake and skip setup.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Heyzap;
using StartApp;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;


/// <summary>
/// Starts every ad network once per app run and copies the IDs into LanteVexADS statics for the
/// other ad scripts.
/// </summary>
public class GambitAdsInitialization : MonoBehaviour {
	// ADMOB---------------------------
	public string admobBannerID;
	public string admobInterID;
	public string admobNativeID;
	public string admobRewardedID;
	// UNITY----------------------------
	public string unityID;
	// HEYZAP----------------------------
	public string heyzapId;
	// VUNGLE--------------------------
	public string vungleAppID;
	public string vunglePlacementID;
	/// <summary>
	/// Static, so it stays set across scene loads for the rest of the run.
	/// </summary>
	public static bool once = false;
	void Awake()
	{
		if (once) 
			Destroy (gameObject);
	}
	// Use this for initialization
	void Start () 
	{
		if (!once) 
		{
			Dictionary<string, bool> placementsDict;
			// The native ad scripts read admobNativeID_Static when they build their loaders.
			LanteVexADS.vunglePlacementID_Static = vunglePlacementID;
			LanteVexADS.admobNativeID_Static = admobNativeID;
			LanteVexADS.admobRewardedID_Static = admobRewardedID;
			admob.Admob.Instance ().initAdmob (admobBannerID, admobInterID);
			admob.Admob.Instance ().loadInterstitial ();
			Advertisement.Initialize (unityID);
			HeyzapAds.Start (heyzapId, HeyzapAds.FLAG_NO_OPTIONS);
			HZInterstitialAd.Fetch ();
			StartAppWrapper.init ();
			StartAppWrapper.loadAd ();
			// Holds only vunglePlacementID, so Vungle.init receives a one-element array.
			placementsDict = new Dictionary<string, bool>() { { vunglePlacementID, false} };
			string[] placements = new string[placementsDict.Keys.Count];
			placementsDict.Keys.CopyTo(placements, 0);
			Vungle.init (vungleAppID, placements);
			Vungle.loadAd (vunglePlacementID);
			// Set last, after every network has been started.
			once = true;
		}
	}
}
