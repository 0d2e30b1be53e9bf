// Stand-in for UnityEngine.Event (the OnGUI event): the PlayerLoop sets one per frame (MouseUp when a touch
// ended in that frame, otherwise Repaint) before calling OnGUI.
namespace UnityEngine
{
    public class Event
    {
        public static Event current { get; set; }

        public EventType type { get; set; }
        public Vector2 mousePosition { get; set; }
    }

    public enum EventType
    {
        MouseUp = 1,
        Repaint = 7
    }
}
