// Stand-in for UnityEngine.ParticleSystem: remembers whether it plays (nothing is drawn).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool m_Playing;

        public bool isPlaying { get { return m_Playing; } }
        public float startSize { get; set; } = 1f;

        public void Play() { m_Playing = true; }
        public void Stop() { m_Playing = false; }
    }
}
