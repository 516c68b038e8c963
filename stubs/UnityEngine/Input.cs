// Stand-in for Unity's engine (UnityEngine.Input, Touch, TouchPhase, KeyCode): plain, not Unity. A device whose state the host sets through Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    /// <summary>
    /// Unity's Touch also has pressure, radius, touch type and stylus angle properties; this stub
    /// has only these seven, each with a public setter.
    /// </summary>
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>
    /// Only part of Unity's KeyCode list is here; the members present keep Unity's numbers, so
    /// Mouse0 plus a button index reaches Mouse1 to Mouse6 as in Unity.
    /// </summary>
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
        KeypadEnter = 271,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
        Menu = 319,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
    }

    public static class Input
    {
        // Wanted by the host (held), pressed for one frame, held this frame, held last frame.
        internal static readonly HashSet<KeyCode> s_Want = new HashSet<KeyCode>(), s_Pulse = new HashSet<KeyCode>();
        static HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Prev = new HashSet<KeyCode>();
        internal static Vector3 s_MousePosition;
        internal static Touch[] s_NewTouches;
        static Touch[] s_Touches = new Touch[0];

        // At the start of each frame: keys and buttons take the host's state; touches set by the host
        // apply to this frame, and the ones from the last frame carry on as Stationary until they end.
        internal static void BeginFrame()
        {
            s_Prev = s_Held;
            s_Held = new HashSet<KeyCode>(s_Want);
            s_Held.UnionWith(s_Pulse);
            s_Pulse.Clear();
            if (s_NewTouches != null) { s_Touches = s_NewTouches; s_NewTouches = null; }
            else
            {
                var kept = new List<Touch>();
                foreach (Touch t in s_Touches)
                {
                    if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
                    Touch s = t;
                    s.phase = TouchPhase.Stationary;
                    s.deltaPosition = Vector2.zero;
                    kept.Add(s);
                }
                s_Touches = kept.ToArray();
            }
        }

        internal static void Reset()
        {
            s_Want.Clear(); s_Pulse.Clear(); s_Held.Clear(); s_Prev.Clear();
            s_MousePosition = Vector3.zero;
            s_NewTouches = null;
            s_Touches = new Touch[0];
        }

        public static bool GetKey(KeyCode key) => s_Held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => s_Held.Contains(key) && !s_Prev.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !s_Held.Contains(key) && s_Prev.Contains(key);
        public static bool GetKey(string name) => GetKey(Parse(name));
        public static bool GetKeyDown(string name) => GetKeyDown(Parse(name));
        public static bool GetKeyUp(string name) => GetKeyUp(Parse(name));

        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
        public static Vector3 mousePosition => s_MousePosition;

        public static int touchCount => s_Touches.Length;
        public static Touch[] touches => (Touch[])s_Touches.Clone();
        public static Touch GetTouch(int index) => s_Touches[index];

        static KeyCode Parse(string name)
        {
            string n = (name ?? "").Trim().ToLowerInvariant();
            if (n.Length == 1 && n[0] >= 'a' && n[0] <= 'z') return KeyCode.A + (n[0] - 'a');
            if (n.Length == 1 && n[0] >= '0' && n[0] <= '9') return KeyCode.Alpha0 + (n[0] - '0');
            if (n == "up" || n == "down" || n == "left" || n == "right") n += "arrow";
            if (n == "enter") n = "return";
            if (Enum.TryParse(n.Replace(" ", "").Replace("[", "keypad").Replace("]", ""), true, out KeyCode k)) return k;
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }
    }
}
