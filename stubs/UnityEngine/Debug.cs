// Stand-in for UnityEngine.Debug: the log goes to stdout.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Write("Log", message); }
        /// <summary>
        /// The context object is dropped here; Unity keeps it with the log entry so the entry can
        /// point at that object.
        /// </summary>
        public static void Log(object message, Object context) { Write("Log", message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogWarning(object message, Object context) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }
        public static void LogError(object message, Object context) { Write("Error", message); }
        public static void LogException(Exception exception) { Write("Exception", exception); }
        public static void LogException(Exception exception, Object context) { Write("Exception", exception); }

        static readonly object s_Lock = new object();

        static void Write(string kind, object message)
        {
            lock (s_Lock) Console.Out.WriteLine("[" + kind + "] " + (message == null ? "Null" : message.ToString()));
        }
    }
}
