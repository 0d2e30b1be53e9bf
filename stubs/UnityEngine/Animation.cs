// Stand-in for UnityEngine.Animation: the clips are missing, so it only remembers which clip plays;
// a played clip runs until Stop (nothing moves).
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        string m_Playing;

        public bool isPlaying { get { return m_Playing != null; } }

        public bool Play() { return Play(""); }
        public bool Play(string animation) { m_Playing = animation; return true; }
        public void Stop() { m_Playing = null; }
    }
}
