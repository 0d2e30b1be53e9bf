// Stand-in for UnityEngine.AudioSource: plays a clip for its length in game time (silently).
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float m_StartedAt = -1f;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }

        public bool isPlaying
        {
            get
            {
                // A Play made with no clip counts as playing once a clip is set, unlike Unity.
                if (m_StartedAt < 0f || clip == null) return false;
                if (loop) return true;
                return Time.time - m_StartedAt < clip.length;
            }
        }

        public float time
        {
            get { return isPlaying ? Time.time - m_StartedAt : 0f; }
            set { if (isPlaying) m_StartedAt = Time.time - value; }
        }

        public void Play() { m_StartedAt = Time.time; }
        public void Stop() { m_StartedAt = -1f; }
    }
}
