// Stands in for Unity's UnityEngine.Input: keys come from Engine.PressKey (down during the next frame, up the frame after).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        E = 101, Q = 113, W = 119
    }

    public static class Input
    {
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Gyroscope gyroscope = new Gyroscope();

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        /// <summary>
        /// Always 0 for any name in this stub; Unity reads the axis from its input settings and
        /// throws for a name that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return 0f; }
        public static Gyroscope gyro { get { return gyroscope; } }

        internal static void Press(KeyCode k) { pressed.Add(k); }
        internal static void Step() { up = down; down = pressed; pressed = new HashSet<KeyCode>(); }
        internal static bool Pending { get { return pressed.Count > 0 || down.Count > 0; } }
        internal static void Reset() { pressed.Clear(); down.Clear(); up.Clear(); }
    }
}
