// What every test starts from: a fresh engine stand-in with nothing set up, and scenes built in
// code as Unity would load them.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Stage
{
    protected Stage()
    {
        Host.Reset();
        admob.Admob.Reset();
        Heyzap.HeyzapAds.Reset();
        StartApp.StartAppWrapper.Reset();
        Vungle.Reset();
        UnityEngine.Advertisements.Advertisement.Reset();
        AdLoader.appInstallAdToServe = null;
        AdLoader.contentAdToServe = null;
        UnityEngine.Analytics.DataPrivacy.privacyUrl = null;
    }

    /// <summary>Loads a one-off scene named name, built by build, as scene 1.</summary>
    protected static void Scene(string name, Action build)
    {
        SceneManager.AddToBuild(1, name, build);
        Host.LoadLevel(1);
    }

    protected static T Make<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    /// <summary>Gives each unset GameObject and component field of a script an object of its own, as a scene would.</summary>
    protected static T Fill<T>(T script) where T : Component
    {
        foreach (var f in script.GetType().GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null))
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
            else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(script, Add(new GameObject(f.Name), f.FieldType));
        }
        return script;
    }

    protected static Component Add(GameObject go, Type type) =>
        (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);

    protected static GameObject Field(object script, string name) => (GameObject)script.GetType().GetField(name).GetValue(script);

    protected static Collider Tagged(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    protected static bool Logged(string text) => Host.Log.Any(line => line != null && line.Contains(text));
}
