// Plain stand-in for the Vungle SDK: not the ad service. Only a placement given to init loads;
// playing a loaded ad logs one line and uses it up.
using System.Collections.Generic;
using UnityEngine;

public static class Vungle
{
    static readonly HashSet<string> placements = new HashSet<string>(), loaded = new HashSet<string>();

    /// <summary>Host's part: forgets the placements and loaded ads.</summary>
    public static void Reset()
    {
        placements.Clear();
        loaded.Clear();
    }

    public static void init(string appId, string[] placementIds) => placements.UnionWith(placementIds);

    public static void loadAd(string placementId)
    {
        if (placements.Contains(placementId)) loaded.Add(placementId);
    }

    public static bool isAdvertAvailable(string placementId) => loaded.Contains(placementId);

    public static void playAd(string placementId)
    {
        if (loaded.Remove(placementId)) Debug.Log($"Vungle ad played ({placementId})");
    }
}
