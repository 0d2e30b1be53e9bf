// Part of the Unity stand-in: finds and calls a script's messages (Awake, Start, Update, SendMessage targets)
// by name through reflection, private methods included, as Unity does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> s_Cache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();

        static MethodInfo[] Methods(Type type, string name)
        {
            Dictionary<string, MethodInfo[]> byName;
            if (!s_Cache.TryGetValue(type, out byName)) { byName = new Dictionary<string, MethodInfo[]>(); s_Cache[type] = byName; }
            MethodInfo[] r;
            if (byName.TryGetValue(name, out r)) return r;
            List<MethodInfo> l = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) l.Add(m);
            }
            r = l.ToArray();
            byName[name] = r;
            return r;
        }

        static MethodInfo Pick(MethodInfo[] ms, object arg)
        {
            if (arg != null)
                foreach (MethodInfo m in ms)
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(arg)) return m;
                }
            foreach (MethodInfo m in ms)
                if (m.GetParameters().Length == 0) return m;
            return ms.Length > 0 ? ms[0] : null;
        }

        internal static bool Has(Component target, string name) { return Methods(target.GetType(), name).Length > 0; }

        // Calls the message if the script has it; returns what it returned (an IEnumerator for a coroutine).
        internal static object Call(Component target, string name, object arg = null)
        {
            MethodInfo m = Pick(Methods(target.GetType(), name), arg);
            if (m == null) return null;
            return Invoke(target, m, arg);
        }

        static object Invoke(Component target, MethodInfo m, object arg)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args;
            if (ps.Length == 0) args = null;
            else if (arg != null || !ps[0].ParameterType.IsValueType) args = new object[] { arg };
            else args = new object[] { Activator.CreateInstance(ps[0].ParameterType) };
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            catch (ArgumentException)
            {
                Debug.LogError("Failed to call function " + m.Name + " of class " + target.GetType().Name);
                return null;
            }
        }

        // SendMessage: every script on the object that has the method gets the call.
        internal static bool Send(GameObject go, string name, object arg)
        {
            bool found = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour) || c.m_Destroyed) continue;
                MethodInfo m = Pick(Methods(c.GetType(), name), arg);
                if (m == null) continue;
                found = true;
                object r = Invoke(c, m, arg);
                System.Collections.IEnumerator e = r as System.Collections.IEnumerator;
                if (e != null) ((MonoBehaviour)c).StartCoroutine(e);
            }
            return found;
        }
    }
}
