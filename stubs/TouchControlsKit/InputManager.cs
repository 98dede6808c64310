// Small replacement for the touch controls kit's InputManager: each named stick's axes hold the
// value that the host sets in place of a touch.
using System.Collections.Generic;

namespace TouchControlsKit
{
    public static class InputManager
    {
        static readonly Dictionary<(string, string), float> axes = new Dictionary<(string, string), float>();

        public static float GetAxis(string controllerName, string axisName) =>
            axes.TryGetValue((controllerName, axisName), out var v) ? v : 0;

        /// <summary>Host's part: holds the stick's axis at value, as a touch would.</summary>
        public static void SetAxis(string controllerName, string axisName, float value) => axes[(controllerName, axisName)] = value;
    }
}
