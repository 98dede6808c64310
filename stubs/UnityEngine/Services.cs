// Stand-in for Unity's engine services that the game's scripts call: Time, PlayerPrefs (in memory),
// QualitySettings, Debug, Application, Input, Screen, GUI, Gizmos and WaitForSeconds. What they
// would show or do on a device is logged and kept in Host for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Time, Input and Screen have internal members for the host to drive. PlayerPrefs keeps only
    /// ints, in memory for the life of the process, unlike Unity, which keeps them between
    /// sessions.
    /// </summary>
    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class QualitySettings
    {
        static int level;

        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Host.Log.Add(message?.ToString());
        }

        public static void LogError(object message) => Log("Error: " + message);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>Loads the scene at this build index between frames.</summary>
        public static void LoadLevel(int index)
        {
            if (SceneManagement.SceneManager.buildList.ContainsKey(index)) Host.pendingLevel = index;
            else Debug.LogError($"Scene with build index {index} couldn't be loaded: it is not in the build list");
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
            Host.OpenedUrls.Add(url);
        }

        public static void Quit()
        {
            Debug.Log("Quit");
            Host.Quit = true;
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);
    }

    public static class Screen
    {
        /// <summary>
        /// This stays 1280 by 720 unless the host changes it, whereas Unity reports the real screen
        /// or window size.
        /// </summary>
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public class GUIStyle
    {
        public int fontSize;

        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { fontSize = other.fontSize; }
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static void Label(Rect position, string text, GUIStyle style) => Host.Labels.Add((position, text, style));
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawSphere(Vector3 center, float radius) =>
            Host.Drawn.Add(("sphere", color, center, new Vector3(radius, radius, radius)));

        public static void DrawLine(Vector3 from, Vector3 to) => Host.Drawn.Add(("line", color, from, to));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
