// Ad start-up, the ad config, placements, the in-house interstitial and banners,
// native ads, the back key and the privacy page.
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the ad layer against the stub networks and checks, through Host's log and opened URLs,
/// which network each game moment reaches. The constructor resets LanteVexADS's static codes and
/// flags, since xUnit's fresh instance per test does not reset statics. StartAds builds a Menu
/// scene with the network initializer, the ad layer and its in-house interstitial, runs one frame
/// and clears the log. Shown then turns any moment into the text it logged. Tests set codes, flags
/// and PlayerPrefs directly between calls instead of going through a config.
/// </summary>
public class AdTests : Stage
{
    GambitInter inter;

    public AdTests()
    {
        // GambitAdsInitialization.once is static, so it is cleared here.
        // StartUpStartsEveryNetworkOnceAndCopiesTheIds relies on a fresh start-up followed by a
        // rejected second initializer.
        GambitAdsInitialization.once = false;
        // LanteVexADS.once starts true. Only the two config tests clear it before StartAds, and
        // ConnectionErrorLeavesAdsOff checks that it is set again after a failed download.
        LanteVexADS.once = true;
        LanteVexADS.adsAreReady = LanteVexADS.interIsReady = false;
        LanteVexADS.showads = "01";
        LanteVexADS.showSplash = LanteVexADS.backAD = LanteVexADS.exitAD = LanteVexADS.loadingAD =
            LanteVexADS.pauseAD = LanteVexADS.failedAD = LanteVexADS.completeAD = "";
    }

    /// <summary>The first scene: every network started, and the ad layer with its in-house interstitial.</summary>
    void StartAds(string configUrl = "")
    {
        Scene("Menu", () =>
        {
            var init = Make<GambitAdsInitialization>();
            init.admobInterID = "admob-inter";
            init.unityID = "unity";
            init.vunglePlacementID = "vungle-placement";
            var ads = Make<LanteVexADS>();
            ads.URL = configUrl;
            inter = Fill(ads.gameObject.AddComponent<GambitInter>());
            inter.adContainer.SetActive(false);
        });
        // One frame lets the new behaviours run their start-up. Clearing the log afterwards leaves
        // only what the test itself triggers.
        Host.Frame(0.1f);
        Host.Log.Clear();
    }

    static string Shown(Action moment)
    {
        // Each stub network logs a line when it shows an ad. An empty result therefore means
        // nothing was shown, and a non-empty one begins with the network's name.
        Host.Log.Clear();
        moment();
        return string.Join(" | ", Host.Log);
    }

    [Fact]
    public void StartUpStartsEveryNetworkOnceAndCopiesTheIds()
    {
        StartAds();
        Assert.True(admob.Admob.Instance().isInterstitialReady() && UnityEngine.Advertisements.Advertisement.IsReady());
        Assert.True(Heyzap.HZInterstitialAd.IsAvailable() && Vungle.isAdvertAvailable("vungle-placement"));
        Assert.Equal("vungle-placement", LanteVexADS.vunglePlacementID_Static);

        GambitAdsInitialization copy = null;
        // A second initializer made in a later Menu scene must no longer count as alive after a
        // frame, because the bool conversion is false for a destroyed object.
        Scene("Menu", () => copy = Make<GambitAdsInitialization>());
        Host.Frame(0.1f);
        Assert.False(copy);
    }

    [Fact]
    public void ConfigFillsCodesPromosAndShowsTheSplash()
    {
        // The config's links contain the placeholder DATA. Replacing it with the file URL of the
        // data folder lets WWW, which reads file URLs, fetch the linked files locally.
        var data = new Uri(Path.Combine(AppContext.BaseDirectory, "data")).AbsoluteUri;
        var config = Path.GetTempFileName();
        File.WriteAllText(config, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data", "config.xml")).Replace("DATA", data));
        LanteVexADS.once = false;
        StartAds(new Uri(config).AbsoluteUri);
        Host.Frames(10, 0.1f);
        // The temporary config is deleted only after the frames that read it.
        File.Delete(config);

        Assert.True(LanteVexADS.interIsReady && LanteVexADS.adsAreReady);
        Assert.Equal(("04", "06", "01", "02", "03", "05"), (LanteVexADS.pauseAD, LanteVexADS.failedAD, LanteVexADS.completeAD, LanteVexADS.loadingAD, LanteVexADS.exitAD, LanteVexADS.backAD));
        Assert.Equal(("1.2", "https://games.example/more"), (LanteVexADS.version_number, LanteVexADS.moreGames_link));
        Assert.Equal(new[] { "Menu promo", "Loading promo", "Gameplay promo", "Panels promo" },
            new[] { LanteVexADS.mainMenuAD, LanteVexADS.loadingScreenAD, LanteVexADS.gameplayAD, LanteVexADS.panelsAD }.Select(a => a.ad_heading));
        Assert.Equal(("https://games.example/panels", "https://games.example/inter"), (LanteVexADS.panelsAD.ad_link, LanteVexADS.interAD.ad_link));
        Assert.All(new[] { LanteVexADS.mainMenuAD, LanteVexADS.loadingScreenAD, LanteVexADS.gameplayAD, LanteVexADS.panelsAD, LanteVexADS.interAD },
            promo => Assert.Equal(1, promo.ad_Icon.width));
        Assert.True(Logged("StartApp splash shown"));
    }

    [Fact]
    public void ConnectionErrorLeavesAdsOff()
    {
        LanteVexADS.once = false;
        // With showads cleared and no config read, PauseGameAD must show nothing at the end.
        LanteVexADS.showads = "";
        StartAds(new Uri(Path.Combine(AppContext.BaseDirectory, "missing.xml")).AbsoluteUri);
        Host.Frames(3, 0.1f);
        Assert.True(Logged("Connection Error") && LanteVexADS.once);
        Assert.False(LanteVexADS.adsAreReady || LanteVexADS.interIsReady);
        Assert.Equal("", Shown(LanteVexADS.PauseGameAD));
    }

    [Fact]
    public void EachMomentsDefaultAndUnknownCodes()
    {
        StartAds();
        // Slicing each joined log to the length of the expected name compares only how the first
        // logged line starts.
        Assert.Equal(("StartApp", "Vungle", "AdMob", "Unity Ads", "Heyzap", "Vungle"),
            (Shown(LanteVexADS.BackButtonAD)[..8], Shown(LanteVexADS.ExitGameAD)[..6], Shown(LanteVexADS.LoadingScreenAD)[..5],
             Shown(LanteVexADS.PauseGameAD)[..9], Shown(LanteVexADS.LevelFailedAD)[..6], Shown(LanteVexADS.LevelCompletedAD)[..6]));

        LanteVexADS.backAD = LanteVexADS.exitAD = LanteVexADS.loadingAD = LanteVexADS.pauseAD = LanteVexADS.failedAD = LanteVexADS.completeAD = "99";
        Action[] moments = { LanteVexADS.BackButtonAD, LanteVexADS.ExitGameAD, LanteVexADS.LoadingScreenAD, LanteVexADS.PauseGameAD, LanteVexADS.LevelFailedAD, LanteVexADS.LevelCompletedAD };
        Assert.All(moments, moment => Assert.Equal("", Shown(moment)));
    }

    [Fact]
    public void LongPlacementWalksItsNetworkOrder()
    {
        StartAds();
        // Code 02 on the pause moment is walked one network at a time. The checks below pin the
        // order to Vungle, Heyzap, Unity Ads, AdMob, the in-house interstitial and then StartApp.
        LanteVexADS.pauseAD = "02";
        LanteVexADS.interIsReady = true;
        Assert.StartsWith("Vungle", Shown(LanteVexADS.PauseGameAD));
        // Resetting a network's stub leaves it with no ad ready, which pushes the walk on to the
        // next network.
        Vungle.Reset();
        Assert.StartsWith("Heyzap", Shown(LanteVexADS.PauseGameAD));
        Heyzap.HeyzapAds.Reset();
        Assert.StartsWith("Unity Ads", Shown(LanteVexADS.PauseGameAD));
        UnityEngine.Advertisements.Advertisement.Reset();
        Assert.StartsWith("AdMob", Shown(LanteVexADS.PauseGameAD));
        admob.Admob.Reset();
        // With every stub reset and interIsReady set, the walk ends at the in-house interstitial,
        // which logs nothing but opens its container.
        Assert.Equal("", Shown(LanteVexADS.PauseGameAD));
        Assert.True(inter.adContainer.activeSelf);
        LanteVexADS.interIsReady = false;
        Assert.Equal("StartApp ad shown", Shown(LanteVexADS.PauseGameAD));
    }

    [Fact]
    public void AdsShowOnlyWhenServedAndNotRemoved()
    {
        StartAds();
        // Code 00 in showads blocks the moments and the splash alike, even with showSplash at 01.
        LanteVexADS.showads = "00";
        LanteVexADS.showSplash = "01";
        Assert.Equal("", Shown(LanteVexADS.BackButtonAD) + Shown(LanteVexADS.LevelCompletedAD) + Shown(LanteVexADS.StartAppShowSplash));
        LanteVexADS.showads = "01";
        // ADSUNLOCK at 1 in PlayerPrefs also blocks them. It is set back to 0 so that only
        // showSplash decides the last check.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Assert.Equal("", Shown(LanteVexADS.BackButtonAD) + Shown(LanteVexADS.LevelCompletedAD) + Shown(LanteVexADS.StartAppShowSplash));
        PlayerPrefs.SetInt("ADSUNLOCK", 0);
        LanteVexADS.showSplash = "00";
        Assert.Equal("", Shown(LanteVexADS.StartAppShowSplash));
    }

    [Fact]
    public void InHouseInterstitialShowsOpensAndCloses()
    {
        StartAds();
        // The in-house interstitial is given directly and interIsReady is set, so no config is
        // needed. Assert.Same below requires this very texture object in interImage.
        LanteVexADS.interAD = new LanteVexADS.Ad_Contents { ad_Icon = new Texture2D(4, 4), ad_link = "https://games.example/inter" };
        LanteVexADS.interIsReady = true;
        // Code 06 sends the back moment straight to the in-house interstitial.
        LanteVexADS.backAD = "06";
        LanteVexADS.BackButtonAD();
        Assert.True(inter.adContainer.activeSelf);
        Assert.Same(LanteVexADS.interAD.ad_Icon, inter.interImage.texture);
        inter.ADLinkOpenButton();
        Assert.Equal("https://games.example/inter", Host.OpenedUrls.Single());
        inter.ADCloseButton();
        Assert.False(inter.adContainer.activeSelf);

        // Code 07 is checked with AdMob's interstitial gone. The exit moment then logs nothing and
        // opens the in-house interstitial instead.
        LanteVexADS.exitAD = "07";
        admob.Admob.Reset();
        Assert.Equal("", Shown(LanteVexADS.ExitGameAD));
        Assert.True(inter.adContainer.activeSelf);
    }

    static LanteVexADS.Ad_Contents Promo(string name) =>
        new LanteVexADS.Ad_Contents { ad_heading = name, ad_body = name + " body", ad_link = "https://games.example/" + name };

    [Fact]
    public void InHouseBannersShowAndRotateThePromos()
    {
        GambitWebAD banner = null;
        GambitWebRevolvingAD revolving = null;
        Scene("Menu", () =>
        {
            banner = Fill(Make<GambitWebAD>());
            banner.thisAdPlacement = GambitWebAD.placements.Panels;
            revolving = Fill(Make<GambitWebRevolvingAD>());
        });
        // Before any promo is served, neither banner shows its container.
        Host.Frame(0.5f);
        Assert.False(banner.adContainer.activeSelf || revolving.adContainer.activeSelf);
        (LanteVexADS.mainMenuAD, LanteVexADS.loadingScreenAD, LanteVexADS.gameplayAD, LanteVexADS.panelsAD) =
            (Promo("menu"), Promo("loading"), Promo("gameplay"), Promo("panels"));
        LanteVexADS.adsAreReady = true;
        Host.Seconds(1, 0.5f);
        Assert.True(banner.adContainer.activeSelf && revolving.adContainer.activeSelf);
        Assert.Equal(("panels", "panels body", ""), (banner.heading.text, banner.body.text, revolving.heading.text));
        banner.ADLinkOpenButton();
        Host.Frame(0.5f);
        Assert.Equal("menu", revolving.heading.text);
        // Once the first promo is up, two more seconds move the rotation to the second promo, and
        // six more bring it back to the first.
        Host.Seconds(2, 0.5f);
        Assert.Equal("loading", revolving.heading.text);
        Host.Seconds(6, 0.5f);
        Assert.Equal("menu", revolving.heading.text);
        revolving.ADLinkOpenButton();
        Assert.Equal(new[] { "https://games.example/panels", "https://games.example/menu" }, Host.OpenedUrls);

        // With ads removed and nothing served, a new banner is checked to show its container but
        // no heading.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        LanteVexADS.adsAreReady = false;
        Scene("Menu", () => banner = Fill(Make<GambitWebAD>()));
        Host.Seconds(2, 0.5f);
        Assert.True(banner.adContainer.activeSelf);
        Assert.Equal("", banner.heading.text);
    }

    [Fact]
    public void NativeAdsFillTheirPanelOrHideIt()
    {
        var icon = new Texture2D(8, 8);
        // The served app-install ad is a static on AdLoader, so it is set before the scene is
        // built.
        AdLoader.appInstallAdToServe = new NativeAppInstallAd("Install me", "A game", icon);
        AppInstallAD install = null;
        ContentAD content = null;
        Scene("Menu", () =>
        {
            install = Fill(Make<AppInstallAD>());
            content = Fill(Make<ContentAD>());
            install.AdContainer.SetActive(false);
        });
        Host.Frames(2, 0.1f);
        Assert.True(install.AdContainer.activeSelf);
        Assert.Equal(("Install me", "A game", icon), (install.adHeadingText.text, install.adBodyText.text, install.AdIcon.texture));
        Assert.Equal(new[] { install.AdIcon.gameObject, install.adHeadingText.gameObject, install.adBodyText.gameObject }, AdLoader.appInstallAdToServe.registered);
        Assert.False(content.AdContainer.activeSelf);

        var logo = new Texture2D(8, 8);
        AdLoader.contentAdToServe = new NativeContentAd("Read me", "News", "Example Ltd", logo);
        content.LoadAD();
        Host.Frame(0.1f);
        Assert.Equal(("Read me", "Example Ltd", logo, 3), (content.adHeadingText.text, content.adadvertiserText.text, content.AdIcon.texture, AdLoader.contentAdToServe.registered.Count));

        // With ads removed, a fresh install panel stays hidden. The served ad also gains no new
        // registrations, so its count stays at three.
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Scene("Menu", () => { install = Fill(Make<AppInstallAD>()); install.AdContainer.SetActive(false); });
        Host.Frames(2, 0.1f);
        Assert.False(install.AdContainer.activeSelf);
        Assert.Equal(3, AdLoader.appInstallAdToServe.registered.Count);
    }

    [Fact]
    public void BackKeyLetsStartAppHandleItElseQuits()
    {
        Scene("Menu", () => Make<StartAppBackPlugin>());
        Host.Frame(0.1f);
        // The first Escape release goes to StartApp, which shows an ad, so the game does not quit.
        // The second release quits.
        Host.KeyUp(KeyCode.Escape);
        Host.Frame(0.1f);
        Assert.True(Logged("StartApp ad shown") && !Host.Quit);
        Host.KeyUp(KeyCode.Escape);
        Host.Frame(0.1f);
        Assert.True(Host.Quit);
    }

    [Fact]
    public void PrivacyPageOpensTheServedUrl()
    {
        LanteVexADS.DataProtectionPolicyButton();
        Assert.Empty(Host.OpenedUrls);
        UnityEngine.Analytics.DataPrivacy.privacyUrl = "https://privacy.example/user";
        LanteVexADS.DataProtectionPolicyButton();
        Assert.Equal("https://privacy.example/user", Host.OpenedUrls.Single());
    }
}
