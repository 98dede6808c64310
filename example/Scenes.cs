// The build list of the game (0 the main menu, 1 to 10 the levels "01" to "10", 11 the loading
// scene), each scene built in code with just the objects its scripts reference, in place of
// Unity's scene files.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Host.LoadLevel while it is building, so Awake waits until the whole
/// scene exists. That is why fields can be set after AddComponent. Building a scene replaces these
/// statics, and a reference from an earlier scene then points at removed objects.
/// </summary>
public static class Scenes
{
    // The scripts and objects of the scene built last, for the host to drive.
    public static MainMenuScriptTractor Menu;
    public static GeneralTractor Level;
    public static TrolleyScript Trolley;
    public static Collider Player;

    public static void Register()
    {
        // Build indices must match the ones the scripts load: 0 the menu, 1 to 10 named "01" to
        // "10" by ToString("00"), and 11 the loading scene.
        SceneManager.AddToBuild(0, "MainMenu", BuildMenu);
        for (int level = 1; level <= 10; level++) SceneManager.AddToBuild(level, level.ToString("00"), BuildLevel);
        // The loading scene holds only its script, since that script needs no referenced objects.
        SceneManager.AddToBuild(11, "Loading", () => new GameObject("Loading").AddComponent<LoadingScript>());
    }

    static void BuildMenu()
    {
        Menu = new GameObject("MainMenu").AddComponent<MainMenuScriptTractor>();
        Menu.MainMenuPanel = new GameObject("MainMenuPanel");
        Menu.LevelsPanel = new GameObject("LevelsPanel");
        Menu.QuitPanel = new GameObject("QuitPanel");
        // Range(2, 9) gives levels 2 to 10, so the menu has nine locks and LevelLock[0] belongs to
        // level two.
        Menu.LevelLock = Enumerable.Range(2, 9).Select(level => new GameObject("LevelLock" + level)).ToArray();
        // The locks are children of LevelsPanel, so they belong to its hierarchy.
        foreach (var levelLock in Menu.LevelLock) levelLock.transform.parent = Menu.LevelsPanel.transform;
    }

    static void BuildLevel()
    {
        // The tractor carries the Player tag, the car controller and the collider that the host
        // passes to trigger messages as the player.
        var tractor = new GameObject("Tractor") { tag = "Player" };
        tractor.AddComponent<RCC_CarControllerV3>();
        Player = tractor.AddComponent<Collider>();
        // One pair of camera objects is shared by GeneralTractor and TrolleyScript below, so both
        // scripts switch the same cameras.
        var mainCamera = new GameObject("MainCamera");
        var secondryCamera = new GameObject("SecondryCamera");

        Level = new GameObject("GeneralTractor").AddComponent<GeneralTractor>();
        Level.ObjectivePanel = new GameObject("ObjectivePanel");
        Level.ObjectiveText = new GameObject("ObjectiveText").AddComponent<Text>();
        Level.ControlsPanel = new GameObject("ControlsPanel");
        Level.MainPanel = new GameObject("MainPanel");
        Level.PausePanel = new GameObject("PausePanel");
        Level.GameCompletePanel = new GameObject("GameCompletePanel");
        Level.GameOverPanel = new GameObject("GameOverPanel");
        Level.QuitPanel = new GameObject("QuitPanel");
        Level.SettingsPanel = new GameObject("SettingsPanel");
        Level.TimerText = new GameObject("TimerText").AddComponent<Text>();
        Level.Timer = 180;
        Level.Arrow = new GameObject("Arrow");
        // The arrow sits two units above the origin, and Program prints which way it faces after
        // each checkpoint.
        Level.Arrow.transform.position = new Vector3(0, 2, 0);
        Level.MainCamera = mainCamera;
        Level.SecondryCamera = secondryCamera;
        // Three checkpoints are built, named CheckPoint1 to CheckPoint3 from their index. Only the
        // first starts active, so the others wait to be switched on in turn.
        Level.CheckPoint = new[] { new Vector3(0, 0, 60), new Vector3(40, 0, 120), new Vector3(40, 0, 200) }
            .Select((position, i) =>
            {
                var checkPoint = new GameObject("CheckPoint" + (i + 1));
                checkPoint.transform.position = position;
                checkPoint.AddComponent<CheckPointsScript>();
                checkPoint.SetActive(i == 0);
                return checkPoint;
            }).ToArray();

        Trolley = new GameObject("TrolleyZone").AddComponent<TrolleyScript>();
        Trolley.gameObject.AddComponent<MeshRenderer>();
        Trolley.TrolleyToAttach = new GameObject("TrolleyToAttach");
        Trolley.TrolleyAttached = new GameObject("TrolleyAttached");
        Trolley.MainCamera = mainCamera;
        Trolley.SecondryCamera = secondryCamera;
        // The progress bar is a uGUI Image whose fillAmount the stub clamps to 0..1, and Program
        // prints it every second in the zone.
        Trolley.ProgressBar = new GameObject("ProgressBar").AddComponent<Image>();
    }

    /// <summary>The level's panels that are showing now.</summary>
    public static string Showing() => string.Join(", ", new[] {
        Level.ObjectivePanel, Level.ControlsPanel, Level.MainPanel, Level.PausePanel, Level.GameCompletePanel,
        Level.GameOverPanel, Level.QuitPanel, Level.SettingsPanel }.Where(panel => panel.activeSelf).Select(panel => panel.name));
}
