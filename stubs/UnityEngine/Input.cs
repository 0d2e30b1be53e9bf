// Stand-in for UnityEngine.Input: there is no finger or keyboard; the host program can press keys and touch
// through PressKey/Touch, which last one frame. Location comes from LocationService.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_Pending = new HashSet<KeyCode>();
        static readonly List<Touch> s_Touches = new List<Touch>();
        static readonly List<Touch> s_PendingTouches = new List<Touch>();
        static readonly LocationService s_Location = new LocationService();

        public static Vector3 mousePosition { get; set; }
        public static bool multiTouchEnabled { get; set; } = true;
        public static LocationService location { get { return s_Location; } }

        // host side: the key counts as pressed in the next frame
        public static void PressKey(KeyCode key) { s_Pending.Add(key); }

        // host side: a touch seen in the next frame
        public static void Touch(Vector2 position, TouchPhase phase)
        {
            s_PendingTouches.Add(new Touch { position = position, phase = phase, fingerId = 0 });
            mousePosition = position;
        }

        internal static void NextFrame()
        {
            s_Down.Clear();
            s_Down.UnionWith(s_Pending);
            s_Pending.Clear();
            s_Touches.Clear();
            s_Touches.AddRange(s_PendingTouches);
            s_PendingTouches.Clear();
        }

        public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }

        public static bool GetMouseButtonDown(int button) { return button == 0 && s_Touches.Exists(t => t.phase == TouchPhase.Began); }
        public static bool GetMouseButtonUp(int button) { return button == 0 && s_Touches.Exists(t => t.phase == TouchPhase.Ended); }
        public static bool GetMouseButton(int button) { return button == 0 && s_Touches.Exists(t => t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled); }

        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }
}
