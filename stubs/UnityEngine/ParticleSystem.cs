// Stand-in for UnityEngine.ParticleSystem: remembers whether it plays (nothing is drawn).
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool m_Playing;
        bool m_Paused;

        public bool isPlaying { get { return m_Playing && !m_Paused; } }
        public bool loop { get; set; }
        public float duration { get; set; } = 5f;
        public float time { get; set; }
        public float startSize { get; set; } = 1f;

        public void Play() { Play(true); }
        public void Play(bool withChildren) { m_Playing = true; m_Paused = false; }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { m_Playing = false; m_Paused = false; time = 0f; }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { if (m_Playing) m_Paused = true; }
        public void Clear() { }
        public void Clear(bool withChildren) { }
    }
}
