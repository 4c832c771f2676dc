// Stands in for Unity's UnityEngine.Input: keys come from Engine.PressKey (down during the next frame, up the frame after).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow
    }

    public static class Input
    {
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly Gyroscope gyroscope = new Gyroscope();

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }
        public static float GetAxis(string axisName) { return 0f; }
        public static Gyroscope gyro { get { return gyroscope; } }

        internal static void Press(KeyCode k) { pressed.Add(k); }
        internal static void Step() { up = down; down = pressed; pressed = new HashSet<KeyCode>(); }
        internal static bool Pending { get { return pressed.Count > 0 || down.Count > 0; } }
        internal static void Reset() { pressed.Clear(); down.Clear(); up.Clear(); }
    }
}
