// Part of the Unity stand-in: where AndroidJavaClass/AndroidJavaObject calls go. The Android side of the
// platform plug-in (stubs/Platform) registers a handler; with none registered, calls return default.
// Replies come back as on Android: UnitySendMessage(objectName, method, message), delivered on the frame loop.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class AndroidJavaHost
    {
        static readonly object s_Lock = new object();
        static readonly Queue<string[]> s_Messages = new Queue<string[]>();

        // (className, method, args) -> result. A static field read comes as method "get:" + field name; an
        // AndroidJavaObject the handler does not give back is named className + "." + field, and calls on it
        // come with that name (UnityPlayer's currentActivity: "com.unity3d.player.UnityPlayer.currentActivity").
        public static Func<string, string, object[], object> Handler { get; set; }

        public static void Register(Func<string, string, object[], object> handler) { Handler = handler; }

        internal static object Call(string className, string method, object[] args)
        {
            Func<string, string, object[], object> h = Handler;
            return h != null ? h(className, method, args ?? new object[0]) : null;
        }

        // Any thread may call this; the message is sent in the next frame.
        public static void UnitySendMessage(string objectName, string methodName, string message)
        {
            lock (s_Lock) s_Messages.Enqueue(new string[] { objectName, methodName, message });
        }

        internal static void Deliver()
        {
            while (true)
            {
                string[] m;
                lock (s_Lock)
                {
                    if (s_Messages.Count == 0) return;
                    m = s_Messages.Dequeue();
                }
                GameObject go = GameObject.Find(m[0]);
                if (go == null) { Debug.LogWarning("UnitySendMessage: no object " + m[0]); continue; }
                go.SendMessage(m[1], m[2], SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
