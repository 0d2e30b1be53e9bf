// Stand-in for UnityEngine.AudioClip: a clip of float samples (nothing is played aloud).
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        float[] m_Data;
        int m_Channels;
        int m_Frequency;

        AudioClip() { }

        /// <summary>
        /// Unity throws when the length, channel count or frequency is below 1. Here the channel
        /// count is raised to 1, a negative length becomes 0, the frequency is kept as given, and
        /// the stream flag is ignored.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip c = new AudioClip();
            c.name = name;
            c.m_Channels = Math.Max(1, channels);
            c.m_Frequency = frequency;
            c.m_Data = new float[Math.Max(0, lengthSamples) * c.m_Channels];
            return c;
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
        {
            return Create(name, lengthSamples, channels, frequency, stream);
        }

        public int samples { get { return m_Data.Length / m_Channels; } }
        public int frequency { get { return m_Frequency; } }
        public float length { get { return m_Frequency > 0 ? (float)samples / m_Frequency : 0f; } }

        public bool GetData(float[] data, int offsetSamples)
        {
            int from = offsetSamples * m_Channels;
            for (int i = 0; i < data.Length; i++)
                data[i] = from + i < m_Data.Length ? m_Data[from + i] : 0f;
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            int from = offsetSamples * m_Channels;
            for (int i = 0; i < data.Length && from + i < m_Data.Length; i++) m_Data[from + i] = data[i];
            return true;
        }

        internal override Object CloneAsset()
        {
            AudioClip c = (AudioClip)base.CloneAsset();
            c.m_Data = (float[])m_Data.Clone();
            return c;
        }
    }
}
