// The start: hosts the game's scripts on the engine stand-in, loads the main menu and plays level
// one as a player would, printing the scripts' own log lines and what shows after each step.
using System;
using System.Linq;
using UnityEngine;

// Each host step lasts a tenth of a second, so Host.Seconds(1, frame) runs ten frames, with its
// 1e-4 margin absorbing float drift in the summed 0.1s.
const float frame = 0.1f;

// The build list has to exist before LoadLevel, which looks the scene up by index in it.
Scenes.Register();
// LoadLevel builds scene 0 and runs Awake, but Start runs only in the first frame, so the menu is
// read after one Host.Frame.
Host.LoadLevel(0);
Host.Frame(frame);
Step("Main menu", string.Join(", ", new[] { Scenes.Menu.MainMenuPanel, Scenes.Menu.LevelsPanel, Scenes.Menu.QuitPanel }
    .Where(panel => panel.activeSelf).Select(panel => panel.name)));

Scenes.Menu.PlayButton();
Host.Frame(frame);
// LevelLock[0] is the lock named LevelLock2, because Scenes numbers the locks from level two.
Step("Play", $"levels panel showing: {Scenes.Menu.LevelsPanel.activeSelf}, level two locked: {Scenes.Menu.LevelLock[0].activeSelf}");

Scenes.Menu.SelectLevelOneButton();
Host.Frame(frame);
// A scene load asked for during a frame runs at that frame's end, so this already shows the newly
// loaded scene.
Step("Level one chosen", $"scene {Application.loadedLevel} \"{Application.loadedLevelName}\"");
Host.Frames(2, frame);
Step("Loading scene done", $"scene {Application.loadedLevel} \"{Application.loadedLevelName}\", panels: {Scenes.Showing()}");
Console.WriteLine("  objective: " + Scenes.Level.ObjectiveText.text);

Scenes.Level.CloseObjectiveButton();
Host.Seconds(1, frame);
Step("Objective closed", $"panels: {Scenes.Showing()}, {Scenes.Level.TimerText.text}");

// The checkpoints start with only the first active, so the host visits them in build order.
foreach (var checkPoint in Scenes.Level.CheckPoint)
{
    Scenes.Player.transform.position = checkPoint.transform.position;
    checkPoint.SendMessage("OnTriggerEnter", Scenes.Player);
    Host.Seconds(2, frame);
    // The next checkpoint is the first one still active, or none once all are done.
    var next = Scenes.Level.CheckPoint.FirstOrDefault(c => c.activeSelf);
    Step($"Drove through {checkPoint.name}", $"next: {next?.name ?? "none"}, arrow facing {Scenes.Level.Arrow.transform.forward}, {Scenes.Level.TimerText.text}");
}

// The limit of 20 keeps the loop from running forever if the complete panel never shows.
for (int second = 1; !Scenes.Level.GameCompletePanel.activeSelf && second <= 20; second++)
{
    for (float t = 0; t < 1 - 1e-4f; t += frame)
    {
        // The trigger message goes in before each frame, so every frame in this second sees the
        // tractor inside the zone.
        Scenes.Trolley.gameObject.SendMessage("OnTriggerStay", Scenes.Player);
        Host.Frame(frame);
    }
    Step($"{second} s in the trolley zone", $"bar {Scenes.Trolley.ProgressBar.fillAmount:0.0}, trolley attached: {Scenes.Trolley.TrolleyAttached.activeSelf}, panels: {Scenes.Showing()}");
}
Step("Level complete", $"time scale {Time.timeScale}, Level02 flag: {PlayerPrefs.GetInt("Level02")}");

Scenes.Level.HomeButton();
Host.Frames(3, frame);
// After Home, the menu scene is rebuilt, so Play has to open the levels panel again before the
// locks are read.
Scenes.Menu.PlayButton();
Host.Frame(frame);
Step("Home", $"scene {Application.loadedLevel} \"{Application.loadedLevelName}\", level two unlocked: {!Scenes.Menu.LevelLock[0].activeSelf}");

static void Step(string what, string state) => Console.WriteLine($"== {what}: {state}");
