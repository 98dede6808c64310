// The main menu, level select through the loading scene, and a tractor level, in the
// build list that the start registers.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuAndLevelTests : Stage
{
    /// <summary>
    /// Fixed frame length in seconds used for every simulated frame in these tests, so time-based
    /// expectations such as the 1.5 s countdown check divide into whole frames (75 frames).
    /// </summary>
    const float Frame = 0.02f;

    /// <summary>
    /// Each test starts from the main menu: the build list is registered, scene 0 is loaded and one
    /// frame runs so the menu's start-up code has set its panels before any assertion.
    /// </summary>
    public MenuAndLevelTests()
    {
        Scenes.Register();
        Host.LoadLevel(0);
        Host.Frame(Frame);
    }

    /// <summary>
    /// Read again after every scene load, so a test always gets the level controller of the scene
    /// currently loaded; RestartAndNextLoadTheirScenes relies on this to see a new instance.
    /// </summary>
    static GeneralTractor Level => Scenes.Level;

    /// <summary>
    /// Loads a level the way the menu does: the static LevelToLoad is set first, then scene 11 (the
    /// loading scene) is opened. Three frames later the loaded scene must be named with two digits,
    /// so 1 gives "01" and 10 gives "10".
    /// </summary>
    static void PlayLevel(int number)
    {
        MainMenuScriptTractor.LevelToLoad = number;
        Host.LoadLevel(11);
        Host.Frames(3, Frame);
        Assert.Equal(number.ToString("00"), Application.loadedLevelName);
    }

    [Fact]
    public void MainMenuPanelsAndLinks()
    {
        var menu = Scenes.Menu;
        // Right after start-up only the main panel is active; the levels and quit panels start
        // hidden.
        Assert.Equal(new[] { true, false, false }, new[] { menu.MainMenuPanel, menu.LevelsPanel, menu.QuitPanel }.Select(p => p.activeSelf));
        menu.PlayButton();
        Assert.True(menu.LevelsPanel.activeSelf);
        menu.BackFromLevelsPanel();
        Assert.False(menu.LevelsPanel.activeSelf);
        menu.QuitButton();
        Assert.True(menu.QuitPanel.activeSelf);
        menu.NoButton();
        // Answering No must hide the quit panel without quitting; only Yes on a reopened panel
        // sets Host.Quit.
        Assert.False(menu.QuitPanel.activeSelf || Host.Quit);
        menu.QuitButton();
        menu.YesButton();
        Assert.True(Host.Quit);
        menu.RateUsButton();
        menu.MoreButton();
        menu.PrivacyPolicyButton();
        // The rate, more and privacy buttons must each open a different https link, so three
        // distinct URLs are expected.
        Assert.Equal(3, Host.OpenedUrls.Distinct().Count(url => url.StartsWith("https://")));
    }

    [Fact]
    public void LevelOneLoadsThroughTheLoadingSceneAndHomeReturns()
    {
        Scenes.Menu.SelectLevelOneButton();
        Host.Frame(Frame);
        // One frame after the level one button the loading scene (index 11) is current; two more
        // frames bring in scene 1, named "01".
        Assert.Equal(11, Application.loadedLevel);
        Host.Frames(2, Frame);
        Assert.Equal((1, "01"), (Application.loadedLevel, Application.loadedLevelName));
        Level.HomeButton();
        Host.Frames(3, Frame);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Scenes.Menu.MainMenuPanel.activeSelf);
    }

    [Fact]
    public void LockedLevelWaitsForItsFlag()
    {
        Scenes.Menu.SelectLevelTwoButton();
        Host.Frames(3, Frame);
        Assert.Equal(0, Application.loadedLevel);
        // Level two is locked at start, so its button leaves the menu loaded and every lock object
        // stays visible.
        Assert.True(Scenes.Menu.LevelLock.All(l => l.activeSelf));

        PlayerPrefs.SetInt("Level05", 1);
        Host.Frame(Frame);
        // Of the nine lock objects, only index 3 is expected to drop once the Level05 flag is set,
        // and a single frame is enough for the menu to pick it up.
        Assert.Equal(new[] { 3 }, Enumerable.Range(0, 9).Where(i => !Scenes.Menu.LevelLock[i].activeSelf));
        Scenes.Menu.SelectLevelFiveButton();
        Host.Frames(3, Frame);
        Assert.Equal("05", Application.loadedLevelName);
    }

    [Fact]
    public void ObjectiveTextOfEachLevel()
    {
        // Loads levels 1 to 10 in turn and keeps each objective text; all ten must differ.
        var texts = Enumerable.Range(1, 10).Select(level => { PlayLevel(level); return Level.ObjectiveText.text; }).ToList();
        Assert.StartsWith("Take Your Tractor to attach The Trolley", texts[0]);
        Assert.Equal("Bring Some fertilizers from Store.", texts[9]);
        Assert.Equal(10, texts.Distinct().Count());
    }

    [Fact]
    public void CountdownCheckpointsAndArrow()
    {
        PlayLevel(1);
        Assert.True(Level.ObjectivePanel.activeSelf && !Level.ControlsPanel.activeSelf);
        Level.CloseObjectiveButton();
        // Closing the objective swaps it for the controls and main panels.
        Assert.True(!Level.ObjectivePanel.activeSelf && Level.ControlsPanel.activeSelf && Level.MainPanel.activeSelf);
        Host.Seconds(1.5f, Frame);
        // 1.5 s after the objective closes, the countdown text reads two minutes and 58 whole
        // seconds.
        Assert.Equal("Timer 2 : 58", Level.TimerText.text);

        var checkPoints = Level.CheckPoint;
        // A checkpoint is entered by sending the trigger message with the player collider, as the
        // physics engine would.
        checkPoints[0].SendMessage("OnTriggerEnter", Scenes.Player);
        Host.Frame(Frame);
        Assert.Equal(new[] { false, true, false }, checkPoints.Select(c => c.activeSelf));
        var toNext = (checkPoints[1].transform.position - Level.Arrow.transform.position).normalized;
        // After the first checkpoint the arrow must point at the next active one; forward and the
        // normalized direction may differ by less than 1e-3.
        Assert.True(Vector3.Distance(toNext, Level.Arrow.transform.forward) < 1e-3f);

        checkPoints[1].SendMessage("OnTriggerEnter", Scenes.Player);
        Host.Frame(Frame);
        Assert.Equal(new[] { false, false, true }, checkPoints.Select(c => c.activeSelf));
    }

    [Fact]
    public void TimeRunningOutFailsTheLevel()
    {
        PlayLevel(1);
        // Half a second is left. After 0.52 s the text is clamped at 0:00, but the game-over panel
        // is still hidden at 0.92 s. By 1.12 s the panel shows and time is frozen.
        Level.Timer = 0.5f;
        Host.Seconds(0.52f, Frame);
        Assert.Equal("Timer 0 : 00", Level.TimerText.text);
        Host.Seconds(0.4f, Frame);
        Assert.False(Level.GameOverPanel.activeSelf);
        Host.Seconds(0.2f, Frame);
        Assert.True(Level.GameOverPanel.activeSelf && !Level.MainPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void CompletingStopsTheCountdownAndUnlocksTheNextLevel()
    {
        PlayLevel(9);
        // The completion flag is static, so setting it is seen by the level controller currently
        // loaded.
        GeneralTractor._Complete = true;
        Host.Frame(Frame);
        var shown = Level.TimerText.text;
        // The timer text stops changing at once, but the complete panel and the Level10 unlock
        // only appear between 2.92 s and 3.12 s after the flag is set.
        Host.Seconds(2.9f, Frame);
        Assert.Equal(shown, Level.TimerText.text);
        Assert.False(Level.GameCompletePanel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Level10"));
        Host.Seconds(0.2f, Frame);
        Assert.True(Level.GameCompletePanel.activeSelf && !Level.Arrow.activeSelf);
        Assert.Equal((0f, 1), (Time.timeScale, PlayerPrefs.GetInt("Level10")));

        Level.NextLevelButton();
        Host.Frames(2, Frame);
        Assert.Equal("10", Application.loadedLevelName);
        // The Level10 flag is cleared and completion flagged again in level 10. The final check
        // shows that completing level 10 stores no unlock key from Level02 to Level11.
        PlayerPrefs.SetInt("Level10", 0);
        GeneralTractor._Complete = true;
        Host.Seconds(3.1f, Frame);
        Assert.True(Level.GameCompletePanel.activeSelf);
        Assert.All(Enumerable.Range(2, 10), level => Assert.Equal(0, PlayerPrefs.GetInt("Level" + level.ToString("00"))));
    }

    [Fact]
    public void PauseAndQuitPanelsFreezeAndResume()
    {
        PlayLevel(1);
        Level.CloseObjectiveButton();
        Level.PauseButton();
        Assert.True(Level.PausePanel.activeSelf && !Level.MainPanel.activeSelf);
        var shown = Level.TimerText.text;
        Host.Seconds(3, Frame);
        Assert.Equal((0f, shown), (Time.timeScale, Level.TimerText.text));
        Level.ContinueButton();
        Host.Seconds(2, Frame);
        Assert.NotEqual(shown, Level.TimerText.text);
        Assert.False(Level.PausePanel.activeSelf);

        Host.KeyDown(KeyCode.Escape);
        Host.Frame(Frame);
        Assert.Equal((0f, true, false), (Time.timeScale, Level.QuitPanel.activeSelf, Level.ControlsPanel.activeSelf));
        Level.NoButton();
        Assert.Equal((1f, false, true), (Time.timeScale, Level.QuitPanel.activeSelf, Level.ControlsPanel.activeSelf));
        Level.YesButton();
        Assert.True(Host.Quit);
    }

    [Fact]
    public void RestartAndNextLoadTheirScenes()
    {
        PlayLevel(3);
        var before = Level;
        // A nonzero static checkpoint count must be back to 0 after restarting, and the scene
        // object must be a new instance.
        CheckPointsScript.Counter = 2;
        Level.RestartButton();
        Host.Frames(2, Frame);
        Assert.NotSame(before, Level);
        Assert.Equal(("03", 0), (Application.loadedLevelName, CheckPointsScript.Counter));
        Level.NextLevelButton();
        Host.Frame(Frame);
        Assert.Equal("04", Application.loadedLevelName);
    }

    [Fact]
    public void SettingsControlsQualityAndCamera()
    {
        PlayLevel(1);
        (System.Action button, bool gyro, bool wheel)[] controls =
            { (Level.GyroControlButton, true, false), (Level.SteeringControlButton, false, true), (Level.KeypadControlButton, false, false) };
        foreach (var (button, gyro, wheel) in controls)
        {
            Level.SettingsButton();
            Assert.True(Level.SettingsPanel.activeSelf && !Level.MainPanel.activeSelf);
            button();
            Host.Frame(Frame);
            Assert.Equal((gyro, wheel, false), (RCC_Settings.Instance.useAccelerometerForSteering, RCC_Settings.Instance.useSteeringWheelForSteering, Level.SettingsPanel.activeSelf));
        }
        Level.MediumQualityButon();
        // The low, medium and high quality buttons map to quality indices 1, 3 and 5.
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Level.HighQualityButon();
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Level.LowQualityButon();
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Level.SettingsButton();
        Level.CloseSettingsButton();
        Assert.True(!Level.SettingsPanel.activeSelf && Level.MainPanel.activeSelf);

        // SwitchCamera toggles between the main and second camera, so two calls restore the main
        // one.
        Level.SwitchCamera();
        Assert.True(!Level.MainCamera.activeSelf && Level.SecondryCamera.activeSelf);
        Level.SwitchCamera();
        Assert.True(Level.MainCamera.activeSelf);
    }
}
