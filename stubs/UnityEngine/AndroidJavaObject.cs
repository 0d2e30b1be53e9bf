// Stand-in for UnityEngine.AndroidJavaObject and AndroidJavaClass: Java objects and classes on Android;
// here every call is handed to AndroidJavaHost (the platform stand-in).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string m_ClassName;

        // a Java object known by the name the platform gives it (a class, or a static field's value)
        internal AndroidJavaObject(string className) { m_ClassName = className; }

        public T Call<T>(string methodName, params object[] args) { return Convert<T>(AndroidJavaHost.Call(m_ClassName, methodName, args), methodName); }
        public T GetStatic<T>(string fieldName) { return Convert<T>(AndroidJavaHost.Call(m_ClassName, "get:" + fieldName, null), fieldName); }

        // An AndroidJavaObject asked for and not given stands for the named member itself (className.member).
        T Convert<T>(object r, string member)
        {
            if (r is T) return (T)r;
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(r as string ?? (m_ClassName + "." + member));
            if (r == null) return default(T);
            if (typeof(T) == typeof(string)) return (T)(object)r.ToString();
            return (T)System.Convert.ChangeType(r, typeof(T));
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
