// Part of the Unity stand-in: the scene's object list, the Awake/OnEnable/OnDisable/OnDestroy lifecycle,
// cloning for Instantiate and destroying.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class SceneObjects
    {
        static readonly List<GameObject> s_All = new List<GameObject>();

        internal static void Register(GameObject go) { s_All.Add(go); }
        internal static GameObject[] All() { return s_All.ToArray(); }

        static bool InScene(GameObject go) { return go != null && !go.m_IsAsset && !go.m_Destroyed; }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || !InScene(c.m_GameObject) || !c.m_GameObject.activeInHierarchy) return;
            Wake(mb);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                Messages.Call(mb, "Awake");
            }
            if (mb.m_Enabled && !mb.m_OnEnableSent && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
            {
                mb.m_OnEnableSent = true;
                Messages.Call(mb, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (!mb.m_OnEnableSent) return;
            mb.m_OnEnableSent = false;
            Messages.Call(mb, "OnDisable");
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || !InScene(b.m_GameObject) || !b.m_GameObject.activeInHierarchy) return;
            if (b.m_Enabled) Wake(mb);
            else Sleep(mb);
        }

        // Called after activeSelf or the parent changed: wakes or sleeps the subtree whose activeInHierarchy changed.
        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            if (!InScene(go)) return;
            bool now = go.activeInHierarchy;
            if (now == wasActive) return;
            if (now) Activate(go); else Deactivate(go);
        }

        static void Activate(GameObject go)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && go.activeInHierarchy) Wake(mb);
            }
            foreach (Transform t in go.m_Transform.m_Children.ToArray())
                if (t.gameObject.m_ActiveSelf) Activate(t.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed || !mb.m_Awoken) continue;
                Sleep(mb);
                PlayerLoop.StopAllCoroutines(mb);
            }
            foreach (Transform t in go.m_Transform.m_Children.ToArray())
                if (t.gameObject.m_ActiveSelf) Deactivate(t.gameObject);
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyGameObject(go, true); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
                DestroyComponent(c);
                if (c.m_GameObject != null) c.m_GameObject.m_Components.Remove(c);
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DestroyGameObject(GameObject go, bool detach)
        {
            if (go.m_Destroyed) return;
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) DestroyGameObject(t.gameObject, false);
            foreach (Component c in go.m_Components.ToArray()) DestroyComponent(c);
            go.m_Destroyed = true;
            if (detach && go.m_Transform.m_Parent != null) go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
            s_All.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && mb.m_Awoken && !c.m_GameObject.m_IsAsset)
            {
                Sleep(mb);
                Messages.Call(mb, "OnDestroy");
            }
            if (mb != null) { PlayerLoop.StopAllCoroutines(mb); PlayerLoop.CancelInvoke(mb, null); }
            c.m_Destroyed = true;
        }

        // ---- Instantiate ----

        internal static GameObject Clone(GameObject src)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneTree(src, map, pairs);
            root.name = src.name + "(Clone)";
            foreach (KeyValuePair<Component, Component> p in pairs) CopyFields(p.Key, p.Value, map);
            PutInScene(root);
            if (root.activeInHierarchy) Activate(root);
            return root;
        }

        internal static Component CloneComponent(Component c)
        {
            GameObject clone = Clone(c.m_GameObject);
            return clone.m_Components[c.m_GameObject.m_Components.IndexOf(c)];
        }

        static void PutInScene(GameObject go)
        {
            go.m_IsAsset = false;
            s_All.Add(go);
            foreach (Transform t in go.m_Transform.m_Children) PutInScene(t.gameObject);
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject go = new GameObject(src.name, true);
            go.m_ActiveSelf = src.m_ActiveSelf;
            go.m_IsPlaceholder = src.m_IsPlaceholder;
            go.layer = src.layer;
            go.m_Transform.localPosition = src.m_Transform.localPosition;
            go.m_Transform.localRotation = src.m_Transform.localRotation;
            go.m_Transform.localScale = src.m_Transform.localScale;
            map[src] = go;
            map[src.m_Transform] = go.m_Transform;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_GameObject = go;
                Behaviour b = c as Behaviour;
                if (b != null) ((Behaviour)n).m_Enabled = b.m_Enabled;
                go.m_Components.Add(n);
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform t in src.m_Transform.m_Children)
            {
                if (t.m_Destroyed) continue;
                GameObject child = CloneTree(t.gameObject, map, pairs);
                child.m_Transform.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(child.m_Transform);
            }
            return go;
        }

        static readonly Assembly s_EngineAssembly = typeof(SceneObjects).Assembly;

        // Client scripts: the fields Unity serializes (public or [SerializeField]); stand-in widgets: all their state.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
            {
                bool engine = t.Assembly == s_EngineAssembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            Object o = v as Object;
            if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            Array a = v as Array;
            if (a != null)
            {
                Array n = (Array)a.Clone();
                if (a.Rank == 1)
                    for (int i = 0; i < n.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
                return n;
            }
            Type vt = v.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList l = (IList)Activator.CreateInstance(vt);
                foreach (object e in (IList)v) l.Add(Remap(e, map));
                return l;
            }
            // Any other value, including an object of a plain class or a Dictionary, is shared by
            // reference between the original and the clone. Unity's Instantiate gives the clone
            // its own copy of serializable class fields. It leaves fields of types it cannot
            // serialize at their initial value.
            return v;
        }
    }
}
