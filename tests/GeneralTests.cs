// The NGUI level controller (General) with its zones and ads.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Builds numbered level scenes around a General controller, then steps Host time and presses its
/// buttons. Each test checks panels, labels, PlayerPrefs, RCC settings and the ad stubs' log. Level
/// tags three ad objects Pause, Complete and Over and hides the gyro and steering controls. It also
/// keeps the built controller in the static current, so a controller rebuilt by a reload stays
/// reachable after the old one is destroyed.
/// </summary>
public class GeneralTests : Stage
{
    static General current;

    static General Level(string name)
    {
        Scene(name, () =>
        {
            foreach (var tag in new[] { "Pause", "Complete", "Over" }) new GameObject(tag + "Ads") { tag = tag };
            current = Fill(Make<General>());
            current.GyroControl.SetActive(false);
            current.SteeringControl.SetActive(false);
        });
        Host.Frame(0.1f);
        // _GameComplete is static, so it is cleared after the first frame; otherwise a win from an
        // earlier test would carry into this level.
        General._GameComplete = false;
        return current;
    }

    [Fact]
    public void StartShowsObjectiveTimerAndHidesAdPanels()
    {
        // Each of levels 01 to 15 is built in turn and must get a non-empty objective.
        var texts = Enumerable.Range(1, 15).Select(n => Level(n.ToString("00")).ObjectiveText.text).ToList();
        Assert.StartsWith("A Contratcor Hired You", texts[0]);
        Assert.DoesNotContain("", texts);

        var general = Level("01");
        Assert.True(general.PauseAds.activeSelf);
        Host.Seconds(0.2f, 0.1f);
        Assert.False(general.PauseAds.activeSelf || general.CompleteAds.activeSelf || general.OverAds.activeSelf);
        Host.Seconds(0.8f, 0.1f);
        Assert.Equal("Timer 4 : 59", general.GamePlayTimerLabel.text);
        Assert.Equal((1f, 0f), (general.ObjectivePanel.tweenFactor, general.PausePanel.tweenFactor));
    }

    [Fact]
    public void CompleteShowsPanelsPaysOnceAndUnlocks()
    {
        var general = Level("01");
        PlayerPrefs.SetInt("CASH", 100);
        var abc = Make<ABC>();
        // ABC's trigger gets a Player-tagged collider through SendMessage, which reaches even a
        // private OnTriggerEnter.
        abc.gameObject.SendMessage("OnTriggerEnter", Tagged("Player"));
        Assert.True(General._GameComplete);
        var shown = general.GamePlayTimerLabel.text;
        Host.Seconds(2.9f, 0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("Level02"));
        // The next level is still locked at 2.9 seconds. By 4.9 seconds a single payout of 50 has
        // raised cash from 100 to 150, Level02 is unlocked, and the timer text is unchanged since
        // completion.
        Host.Seconds(2, 0.1f);
        Assert.Equal((150, 1, "50   USD", shown), (PlayerPrefs.GetInt("CASH"), PlayerPrefs.GetInt("Level02"), general.CashOnDeliveryLabel.text, general.GamePlayTimerLabel.text));
        Assert.Equal((1f, 0f), (general.GameCompletePanel.tweenFactor, general.MainGamePlayPanel.tweenFactor));
        Assert.Single(Host.Log, "StartApp ad shown");
    }

    [Fact]
    public void TimeRunningOutShowsGameOverWithHeyzapFirst()
    {
        var general = Level("03");
        // Unity Ads and Heyzap both have an ad ready, so the Over moment must pick Heyzap.
        UnityEngine.Advertisements.Advertisement.Initialize("unity");
        Heyzap.HeyzapAds.Start("heyzap", 0);
        Heyzap.HZInterstitialAd.Fetch();
        // Half a second left runs out within the next 0.6 seconds, setting _GameOver and showing 0
        // : 00.
        general.GamePlayTimer = 0.5f;
        Host.Seconds(0.6f, 0.1f);
        Assert.Equal((true, "Timer 0 : 00"), (General._GameOver, general.GamePlayTimerLabel.text));
        Host.Seconds(3.1f, 0.1f);
        Assert.True(general.OverAds.activeSelf);
        Host.Seconds(1, 0.1f);
        Assert.Equal((1f, 1f), (general.GameOverPanel.tweenFactor, general.GameOverBottomPanel2.tweenFactor));
        Assert.True(Logged("Heyzap interstitial shown") && !Logged("Unity Ads"));
    }

    [Fact]
    public void SwitchControlCyclesKeypadGyroSteering()
    {
        var general = Level("01");
        // Each press moves Control from 1 to 2 to 3 and back to 1. At 2 accelerometer steering is
        // on, at 3 the steering wheel, and at 1 neither.
        foreach (var (control, gyro, wheel) in new[] { (2, true, false), (3, false, true), (1, false, false) })
        {
            general.SwitchControl();
            Host.Frame(0.1f);
            Assert.Equal((control, gyro, wheel), (PlayerPrefs.GetInt("Control"), RCC_Settings.Instance.useAccelerometerForSteering, RCC_Settings.Instance.useSteeringWheelForSteering));
        }
        Assert.True(general.ButtonControl.activeSelf && !general.GyroControl.activeSelf && !general.SteeringControl.activeSelf);
    }

    [Fact]
    public void ButtonsPauseResumeAndLoad()
    {
        // LoadLevel accepts only indexes in SceneManager's build list, so Menu is registered at 0
        // and Loading at 16 before the buttons load them.
        SceneManager.AddToBuild(0, "Menu", () => { });
        var general = Level("05");
        UnityEngine.Advertisements.Advertisement.Initialize("unity");
        general.CloseObjectiveButton();
        Assert.True(general.RccCanvas.enabled && Logged("AdMob banner Banner shown at TOP_CENTER"));
        general.PauseButton();
        Host.Seconds(1, 0.1f);
        Assert.Equal((0f, true, 1f, 0f), (Time.timeScale, general.PauseAds.activeSelf, general.PausePanel.tweenFactor, general.ObjectivePanel.tweenFactor));
        Assert.True(Logged("Unity Ads ad shown") && Logged("MediumRectangle shown at TOP_LEFT"));
        general.ContinueButton();
        Host.Seconds(1, 0.1f);
        Assert.Equal((1f, false, 0f), (Time.timeScale, general.PauseAds.activeSelf, general.PausePanel.tweenFactor));
        // showBannerRelative stores banners by instance name and overwrites the entry, so
        // defaultBanner reads Banner once play resumes.
        Assert.Equal(admob.AdSize.Banner, admob.Admob.Instance().banners["defaultBanner"]);

        Time.timeScale = 0;
        general.NoButton();
        Assert.Equal(1f, Time.timeScale);
        general.YesButton();
        Assert.True(Host.Quit);

        general.RestartButton();
        Host.Frame(0.1f);
        Assert.Equal("05", Application.loadedLevelName);
        // The restart's reload destroys the old controller, so it converts to false, and current
        // holds the rebuilt one.
        Assert.False(general);
        Host.Frame(0.1f);
        MainMenuScriptTractor.LevelToLoad = 3;
        SceneManager.AddToBuild(16, "Loading", () => Make<LoadingScript>());
        current.HomeButton();
        Host.Frames(2, 0.1f);
        Assert.Equal("Menu", Application.loadedLevelName);

        Level("05").NextLevelButton();
        Host.Frame(0.1f);
        Assert.Equal(("Menu", true), (Application.loadedLevelName, General._Next));
    }

    [Theory]
    [InlineData(typeof(ContainerFinalCollider))]
    [InlineData(typeof(DeliveryColliderScript))]
    public void CargoZoneStartsSlowAndStopsOnLeaving(Type type)
    {
        Collider player = null;
        Component zone = null;
        Scene("01", () =>
        {
            player = Tagged("Player");
            var car = player.gameObject.AddComponent<RCC_CarControllerV3>();
            zone = Add(new GameObject("Zone"), type);
            zone.gameObject.AddComponent<MeshRenderer>();
            // PlayerVehicle and _isLoad are reached by reflection because the test handles both
            // zone types as a plain Component.
            zone.GetType().GetField("PlayerVehicle").SetValue(zone, car.gameObject);
            Fill(zone);
        });
        // This scene is built without Level, so _GameComplete is cleared here.
        General._GameComplete = false;
        var car = player.GetComponent<RCC_CarControllerV3>();
        bool Loading() => (bool)type.GetField("_isLoad").GetValue(zone);
        void Send(string message, float speed)
        {
            car.speed = speed;
            zone.gameObject.SendMessage(message, player);
            Host.Frame(0.1f);
        }

        // At speed 3.5 loading does not begin, at 3 it does, and leaving the zone stops it
        // whatever the speed.
        Send("OnTriggerStay", 3.5f);
        Assert.False(Loading());
        Send("OnTriggerStay", 3);
        Assert.True(Loading());
        Send("OnTriggerExit", 4);
        Assert.False(Loading());

        Send("OnTriggerStay", 0);
        // Standing still, the Send frame of 0.1 plus 6.5 seconds makes 6.6 seconds without
        // completion. Another 0.5, for 7.1 in all, completes the delivery.
        Host.Seconds(6.5f, 0.1f);
        Assert.False(General._GameComplete);
        Host.Seconds(0.5f, 0.1f);
        Assert.True(General._GameComplete);
    }
}
