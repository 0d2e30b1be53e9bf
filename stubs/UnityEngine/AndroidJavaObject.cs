// Stand-in for UnityEngine.AndroidJavaObject and AndroidJavaClass: Java objects and classes on Android;
// here every call is handed to AndroidJavaHost (the platform stand-in).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_ClassName = className;
            AndroidJavaHost.Call(className, "<init>", args);
        }

        // an object the platform hands out (for example a static field's value)
        internal AndroidJavaObject(string className, bool noInit) { m_ClassName = className; }

        public string className { get { return m_ClassName; } }

        public void Call(string methodName, params object[] args) { AndroidJavaHost.Call(m_ClassName, methodName, args); }
        public T Call<T>(string methodName, params object[] args) { return Convert<T>(AndroidJavaHost.Call(m_ClassName, methodName, args), methodName); }
        public void CallStatic(string methodName, params object[] args) { AndroidJavaHost.Call(m_ClassName, methodName, args); }
        public T CallStatic<T>(string methodName, params object[] args) { return Convert<T>(AndroidJavaHost.Call(m_ClassName, methodName, args), methodName); }
        public T Get<T>(string fieldName) { return Convert<T>(AndroidJavaHost.Call(m_ClassName, "get:" + fieldName, null), fieldName); }
        public void Set<T>(string fieldName, T val) { AndroidJavaHost.Call(m_ClassName, "set:" + fieldName, new object[] { val }); }
        public T GetStatic<T>(string fieldName) { return Get<T>(fieldName); }
        public void SetStatic<T>(string fieldName, T val) { Set(fieldName, val); }

        // An AndroidJavaObject asked for and not given stands for the named member itself (className.member).
        T Convert<T>(object r, string member)
        {
            if (r is T) return (T)r;
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(r as string ?? (m_ClassName + "." + member), true);
            if (r == null) return default(T);
            if (typeof(T) == typeof(string)) return (T)(object)r.ToString();
            return (T)System.Convert.ChangeType(r, typeof(T));
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, true) { }
    }
}
