// Stand-in for UnityEngine.GameObject: a named node holding components, active or not, in the object tree.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        // an asset (a loaded prefab) is not in the scene: no Awake/Update, not found by Find
        internal bool m_IsAsset;
        // a stand-in for a missing prefab: it grows children and components on demand
        internal bool m_IsPlaceholder;

        /// <summary>
        /// This is a plain field, so any int is kept, while Unity's layer setter accepts only 0 to
        /// 31.
        /// </summary>
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_IsAsset = asset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (!asset) SceneObjects.Register(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Destroyed || !m_ActiveSelf) return false;
                Transform p = m_Transform.m_Parent;
                return p == null || p.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            SceneObjects.ActiveChanged(this, was);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        /// <summary>
        /// RequireComponent attributes are not read here, so the components a type requires are not
        /// added along with it as Unity adds them.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return m_Transform;
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (m_IsPlaceholder) Placeholders.Fill(c);
            SceneObjects.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (type.IsInstanceOfType(c)) return c;
            if (m_IsPlaceholder) return Placeholders.AddFor(this, type);
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> r = new List<T>();
            foreach (Component c in m_Components)
                if (c is T) r.Add((T)(object)c);
            return r.ToArray();
        }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
        }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            List<Component> r = new List<Component>();
            Collect(type, includeInactive, r, true);
            if (r.Count > 0) return r[0];
            if (m_IsPlaceholder) return Placeholders.AddFor(this, type);
            return null;
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> r = new List<Component>();
            Collect(typeof(T), includeInactive, r, false);
            T[] a = new T[r.Count];
            for (int i = 0; i < a.Length; i++) a[i] = (T)(object)r[i];
            return a;
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> r = new List<Component>();
            Collect(type, includeInactive, r, false);
            return r.ToArray();
        }

        void Collect(Type type, bool includeInactive, List<Component> r, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy && !m_IsAsset) return;
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c)) { r.Add(c); if (firstOnly) return; }
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.gameObject.Collect(type, includeInactive, r, firstOnly);
                if (firstOnly && r.Count > 0) return;
            }
        }

        public T GetComponentInParent<T>()
        {
            // Inactive objects, this one included, are searched too, while Unity's
            // GetComponentInParent without includeInactive returns only components on active
            // objects.
            for (Transform t = m_Transform; t != null; t = t.parent)
            {
                foreach (Component c in t.gameObject.m_Components)
                    if (c is T) return (T)(object)c;
            }
            return default(T);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            // as in Unity, an inactive object gets no messages
            bool found = activeInHierarchy && Messages.Send(this, methodName, value);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessageUpwards(string methodName) { SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessageUpwards(string methodName, object value) { SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver); }

        // the object itself, then each parent up to the root
        public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
        {
            bool found = false;
            for (Transform t = m_Transform; t != null; t = t.parent) if (t.gameObject.activeInHierarchy) found |= Messages.Send(t.gameObject, methodName, value);
            if (!found && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
        }

        // Finds an active object by name, or by path "a/b" from a root object.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject go in SceneObjects.All())
            {
                if (!go.activeInHierarchy || go.name != first) continue;
                if (slash < 0) return go;
                if (go.transform.m_Parent != null) continue;
                Transform t = go.transform.FindExisting(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }

    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }
}
