// Stand-in for UnityEngine.Handheld: the phone's vibration and activity spinner (logged only).
namespace UnityEngine
{
    public static class Handheld
    {
        public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
    }
}
