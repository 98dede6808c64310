/*
 * Shows a prepared interstitial from LanteVexADS as an image panel and keeps its link for the open
 * button, while the close button only hides the panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using StartApp;
using Heyzap;

public class GambitInter : MonoBehaviour {
	public GameObject adContainer;
	public RawImage interImage;
	string adLinkToOpen;

	/// <summary>
	/// If interIsReady is false, the coroutine ends without showing anything.
	/// </summary>
	public IEnumerator ShowInter()
	{
		if (LanteVexADS.interIsReady) 
		{
			this.adContainer.SetActive (true);
			this.interImage.texture = LanteVexADS.interAD.ad_Icon;
			// The link is stored so the open button works after LanteVexADS.interAD changes.
			this.adLinkToOpen = LanteVexADS.interAD.ad_link;
			yield return null;
		}
	}
	public void ADLinkOpenButton()
	{
		// Until ShowInter has shown an ad, adLinkToOpen is unset.
		Application.OpenURL (this.adLinkToOpen);
	}
	public void ADCloseButton()
	{
		this.adContainer.SetActive (false);
	}
}
