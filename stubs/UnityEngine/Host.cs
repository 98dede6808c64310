// Stand-in for the Unity player loop, the host's part of the engine stand-in: loads scenes from
// the build list, runs the life cycle (Awake, Start, Update, OnGUI, Invoke, coroutines) frame by
// frame, takes key presses and screen size, and keeps what the game logged, opened and drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int? pendingLevel;
        static readonly List<MonoBehaviour> sceneBuilt = new List<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, object wait, float until)> routines =
            new List<(MonoBehaviour, IEnumerator, object, float)>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static bool building;
        /// <summary>The thread that loads scenes and runs frames: Unity's main thread.</summary>
        internal static System.Threading.Thread mainThread = System.Threading.Thread.CurrentThread;

        public static readonly List<string> Log = new List<string>();
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool Quit;
        /// <summary>The GUI labels drawn in the last frame.</summary>
        public static readonly List<(Rect position, string text, GUIStyle style)> Labels = new List<(Rect, string, GUIStyle)>();
        public static readonly List<(string shape, Color color, Vector3 from, Vector3 to)> Drawn = new List<(string, Color, Vector3, Vector3)>();

        /// <summary>Forgets every object, scene, setting and record, as a fresh start of the game.</summary>
        public static void Reset()
        {
            objects.ToList().ForEach(Remove);
            routines.Clear();
            invokes.Clear();
            SceneManager.buildList.Clear();
            PlayerPrefs.ints.Clear();
            Input.down.Clear();
            Input.up.Clear();
            Log.Clear(); OpenedUrls.Clear(); Labels.Clear(); Drawn.Clear();
            Quit = false;
            pendingLevel = null;
            Time.timeScale = 1;
            Time.time = 0;
            Application.loadedLevel = 0;
            Application.loadedLevelName = "";
            GUI.skin = new GUISkin();
        }

        /// <summary>Loads the scene at this build index now, as the player does at its start.</summary>
        public static void LoadLevel(int index)
        {
            mainThread = System.Threading.Thread.CurrentThread;
            var (name, build) = SceneManager.buildList[index];
            objects.Where(o => !Root(o).keptOnLoad).ToList().ForEach(Remove);
            Application.loadedLevel = index;
            Application.loadedLevelName = name;
            building = true;
            build();
            building = false;
            var built = sceneBuilt.ToList();
            sceneBuilt.Clear();
            foreach (var b in built.Where(b => b.gameObject.activeInHierarchy)) Awake(b);
        }

        public static void KeyDown(KeyCode key) => Input.down.Add(key);
        public static void KeyUp(KeyCode key) => Input.up.Add(key);

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        /// <summary>Runs one frame of frameTime seconds, then a scene load that the frame asked for.</summary>
        public static void Frame(float frameTime)
        {
            mainThread = System.Threading.Thread.CurrentThread;
            Time.unscaledDeltaTime = frameTime;
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            var live = Live();
            var waiting = routines.ToList();
            foreach (var b in live.Where(b => !b.started && Alive(b)))
            {
                b.started = true;
                if (Call(b, "Start", null) is IEnumerator routine) Run(b, routine);
            }
            foreach (var b in live.Where(Alive)) Call(b, "Update", null);
            Labels.Clear();
            foreach (var b in Live().Where(b => b.started)) Call(b, "OnGUI", null);
            foreach (var due in invokes.Where(i => i.due <= Time.time).ToList())
            {
                invokes.Remove(due);
                if (due.owner) Call(due.owner, due.method, null);
            }
            foreach (var r in waiting)
            {
                if (!r.owner) routines.Remove(r);
                else if (r.owner.gameObject.activeInHierarchy && Ready(r.wait, r.until))
                {
                    routines.Remove(r);
                    Run(r.owner, r.routine);
                }
            }
            Input.down.Clear();
            Input.up.Clear();
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                LoadLevel(level);
            }
        }

        public static void Frames(int count, float frameTime)
        {
            for (int i = 0; i < count; i++) Frame(frameTime);
        }

        /// <summary>Runs frames of frameTime until that many seconds of frame time have passed.</summary>
        public static void Seconds(float seconds, float frameTime = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += frameTime) Frame(frameTime);
        }

        static bool Ready(object wait, float until) =>
            wait is WWW www ? www.isDone : wait is WaitForSeconds ? Time.time >= until - 1e-5f : true;

        static bool Alive(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Live() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(b => b.awoken && b.enabled).ToList();

        static GameObject Root(GameObject o) => o.transform.parent == null ? o : Root(o.transform.parent.gameObject);

        internal static void Remove(GameObject go)
        {
            foreach (var child in objects.Where(o => o.transform.parent == go.transform).ToList()) Remove(child);
            go.destroyed = true;
            go.components.ForEach(c => c.destroyed = true);
            objects.Remove(go);
        }

        internal static void Added(MonoBehaviour b)
        {
            if (building) sceneBuilt.Add(b);
            else if (b.gameObject.activeInHierarchy) Awake(b);
        }

        /// <summary>Wakes the behaviours of an object that has just become active, and of its children.</summary>
        internal static void AwakeAll(GameObject go)
        {
            if (building) return;
            foreach (var b in go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) Awake(b);
            foreach (var child in objects.Where(o => o.transform.parent == go.transform && o.activeInHierarchy).ToList()) AwakeAll(child);
        }

        static void Awake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake", null);
        }

        /// <summary>Steps a coroutine to its next yield and keeps it waiting on what it yielded.</summary>
        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            var wait = routine.Current;
            routines.Add((owner, routine, wait, wait is WaitForSeconds w ? Time.time + w.seconds : 0));
        }

        internal static void Later(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, Time.time + delay));

        /// <summary>Calls a method by name, private too, with value when it takes one argument.</summary>
        internal static object Call(object target, string name, object value)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                if (method != null)
                {
                    try
                    {
                        return method.Invoke(target, method.GetParameters().Length == 1 ? new[] { value } : null);
                    }
                    catch (TargetInvocationException e)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
            }
            return null;
        }
    }
}
