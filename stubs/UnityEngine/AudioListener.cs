// Stand-in for UnityEngine.AudioListener: the game's master volume and pause (nothing is heard).
namespace UnityEngine
{
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }
}
