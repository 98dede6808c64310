// Stand-in for UnityEngine.SceneManagement: holds the build list, a name and a scene builder per
// build index, which the host registers in place of Unity's build settings.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static readonly Dictionary<int, (string name, Action build)> buildList = new Dictionary<int, (string, Action)>();

        /// <summary>Host's part: the scene at this index is named name and built by build.</summary>
        public static void AddToBuild(int index, string name, Action build) => buildList[index] = (name, build);
    }
}
