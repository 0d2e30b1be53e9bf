// Stand-in for Unity's engine (UnityEngine): Unity is a host program that is not rebuilt here.
// Stand-in for UnityEngine.Object: names, Unity's "destroyed equals null" rule, Instantiate/Destroy/Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        string m_Name = "";
        internal bool m_Destroyed;
        static int s_NextId;
        readonly int m_InstanceId = System.Threading.Interlocked.Increment(ref s_NextId);

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override bool Equals(object other) { return this == (other as Object); }
        public override int GetHashCode() { return m_InstanceId; }

        static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            // a destroyed object equals null; two real objects are equal only when they are the same
            bool na = ReferenceEquals(a, null), nb = ReferenceEquals(b, null);
            if (na && nb) return true;
            if (nb) return !Alive(a);
            if (na) return !Alive(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return Alive(o); }

        // A copy of a plain asset (texture, material, ...): the same values under a new id.
        internal virtual Object CloneAsset() { Object o = (Object)MemberwiseClone(); o.m_Destroyed = false; return o; }

        public static Object Instantiate(Object original)
        {
            if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            if (go != null) return SceneObjects.Clone(go);
            Component c = original as Component;
            if (c != null) return SceneObjects.CloneComponent(c);
            return original.CloneAsset();
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        // Unity destroys at the end of the frame.
        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        public static void Destroy(Object obj, float t)
        {
            if (Alive(obj)) PlayerLoop.QueueDestroy(obj, t);
        }

        public static void DestroyObject(Object obj) { Destroy(obj); }

        /// <summary>
        /// Empty here, so it has no effect; in Unity it keeps the target alive when a new scene
        /// loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            T[] r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }

        // Active objects only, as in Unity.
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> r = new List<Object>();
            foreach (GameObject go in SceneObjects.All())
            {
                if (!go.activeInHierarchy) continue;
                // Asking for Object or GameObject yields only the active game objects here, while
                // Unity's search for Object also returns their components.
                if (type.IsAssignableFrom(typeof(GameObject))) { r.Add(go); continue; }
                foreach (Component c in go.m_Components)
                {
                    if (!type.IsInstanceOfType(c)) continue;
                    Behaviour b = c as Behaviour;
                    if (b != null && !b.enabled) continue;
                    r.Add(c);
                }
            }
            return r.ToArray();
        }
    }
}
