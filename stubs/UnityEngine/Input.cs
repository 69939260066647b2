// Stand-in for the Unity engine, not Unity: the keyboard, pressed and released by the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Return, Escape, Space, A, D, S, W, UpArrow, DownArrow, RightArrow, LeftArrow }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly List<(KeyCode key, bool press)> pending = new List<(KeyCode, bool)>();

        // Called by the host; the key is down (or up) in the next frame.
        public static void Press(KeyCode key) => pending.Add((key, true));
        public static void Release(KeyCode key) => pending.Add((key, false));

        internal static void NextFrame()
        {
            down.Clear();
            up.Clear();
            foreach (var (key, press) in pending)
                if (press ? held.Add(key) : held.Remove(key)) (press ? down : up).Add(key);
            pending.Clear();
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        public static float GetAxisRaw(string axis)
        {
            // Any axis name other than Horizontal reads the vertical keys here, unlike Unity,
            // which throws for an axis that is not set up.
            bool plus = axis == "Horizontal" ? held.Contains(KeyCode.RightArrow) || held.Contains(KeyCode.D) : held.Contains(KeyCode.UpArrow) || held.Contains(KeyCode.W);
            bool minus = axis == "Horizontal" ? held.Contains(KeyCode.LeftArrow) || held.Contains(KeyCode.A) : held.Contains(KeyCode.DownArrow) || held.Contains(KeyCode.S);
            return (plus ? 1 : 0) - (minus ? 1 : 0);
        }
    }
}
