// Stand-in for UnityEngine.Animation: plays named clips for their length in game time (nothing moves).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();
        string m_Playing;
        float m_StartedAt;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!m_States.TryGetValue(name, out s)) { s = new AnimationState(name); m_States[name] = s; }
                return s;
            }
        }

        float LengthOf(string name) { return this[name].length; }

        public bool isPlaying { get { return m_Playing != null && (Time.time - m_StartedAt < LengthOf(m_Playing) || this[m_Playing].wrapMode == WrapMode.Loop); } }
        public bool IsPlaying(string name) { return isPlaying && m_Playing == name; }

        public bool Play() { return Play(clip != null ? clip.name : ""); }
        public bool Play(string animation) { m_Playing = animation; m_StartedAt = Time.time; return true; }
        public bool Play(PlayMode mode) { return Play(); }
        public bool Play(string animation, PlayMode mode) { return Play(animation); }
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void Stop() { m_Playing = null; }
        public void Stop(string name) { if (m_Playing == name) m_Playing = null; }
        public void Rewind() { m_StartedAt = Time.time; }
        public void Rewind(string name) { if (m_Playing == name) m_StartedAt = Time.time; }
        public void Sample() { }
        public AnimationClip GetClip(string name) { return m_States.ContainsKey(name) ? new AnimationClip { name = name } : null; }
        public int GetClipCount() { return m_States.Count; }
    }

    public class AnimationState
    {
        public AnimationState(string name) { this.name = name; }

        public string name { get; set; }
        public float length { get; set; }
        public float time { get; set; }
        public float normalizedTime { get; set; }
        public float speed { get; set; } = 1f;
        public float weight { get; set; }
        public bool enabled { get; set; }
        public WrapMode wrapMode { get; set; }
        public AnimationClip clip { get; set; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8,
        Clamp = 1
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }
}
