// Stand-in for UnityEngine.Microphone: one device that records silence into a clip as game time passes.
using System;

namespace UnityEngine
{
    public static class Microphone
    {
        static AudioClip s_Clip;
        static float s_StartedAt;
        static bool s_Loop;

        /// <summary>
        /// Always one fixed device here; Unity lists the machine's real recording devices, which
        /// may be none.
        /// </summary>
        public static string[] devices { get { return new string[] { "Microphone" }; } }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            s_StartedAt = Time.time;
            s_Loop = loop;
            return s_Clip;
        }

        public static void End(string deviceName) { s_Clip = null; }

        public static int GetPosition(string deviceName)
        {
            if (s_Clip == null) return 0;
            int pos = (int)((Time.time - s_StartedAt) * s_Clip.frequency);
            return s_Loop ? (s_Clip.samples > 0 ? pos % s_Clip.samples : 0) : Math.Min(pos, s_Clip.samples);
        }
    }
}
