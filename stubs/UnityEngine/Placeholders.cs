// Part of the Unity stand-in: blank placeholders for the missing prefabs. A placeholder carries the client's
// script named like the prefab, its public GameObject/Component fields filled by placeholder children,
// and grows on demand (Find makes the named child, GetComponent adds the component).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Placeholders
    {
        // length given to the array fields of placeholder scripts
        internal const int ArrayLength = 10;
        const int MaxDepth = 8;

        static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        static Dictionary<string, Type> s_Scripts;
        static readonly Assembly s_EngineAssembly = typeof(Placeholders).Assembly;
        static int s_Depth;

        // The prefab asset for a Resources path (one per path, as Unity gives the same asset each time).
        internal static GameObject Prefab(string path)
        {
            GameObject go;
            if (s_Prefabs.TryGetValue(path, out go) && go) return go;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            go = new GameObject(name, true);
            go.m_IsPlaceholder = true;
            Type t = Script(name);
            if (t != null) go.AddComponent(t);
            s_Prefabs[path] = go;
            return go;
        }

        static Type Script(string name)
        {
            if (s_Scripts == null)
            {
                s_Scripts = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                    foreach (Type t in types)
                    {
                        if (t == null || t.IsAbstract || !typeof(MonoBehaviour).IsAssignableFrom(t)) continue;
                        // the client's own script wins over a stand-in of the same name
                        if (!s_Scripts.ContainsKey(t.Name) || t.Assembly != s_EngineAssembly) s_Scripts[t.Name] = t;
                    }
                }
            }
            Type r;
            return s_Scripts.TryGetValue(name, out r) ? r : null;
        }

        internal static GameObject AddChild(GameObject parent, string name)
        {
            GameObject go = new GameObject(name, parent.m_IsAsset);
            go.m_IsPlaceholder = true;
            go.m_Transform.SetParent(parent.m_Transform, false);
            return go;
        }

        // the top of a placeholder tree: the prefab or the form made from it
        internal static bool IsTop(Transform t)
        {
            return t != null && t.gameObject.m_IsPlaceholder && (t.m_Parent == null || !t.m_Parent.gameObject.m_IsPlaceholder);
        }

        // what the player reads and finds by its text
        internal static bool Read(GameObject go)
        {
            foreach (Component c in go.m_Components)
                if (c is global::UILabel || c is global::UIInput || c is global::UIToggle || c is global::UIProgressBar || c is global::UIPopupList) return true;
            return false;
        }

        // GetComponent on a placeholder: the asked type is added (a concrete one when the type is abstract).
        internal static Component AddFor(GameObject go, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type)) return null;
            if (type.IsAbstract)
            {
                Type concrete = null;
                foreach (Type t in type.Assembly.GetTypes())
                    if (!t.IsAbstract && type.IsAssignableFrom(t) && (concrete == null || string.CompareOrdinal(t.Name, concrete.Name) < 0)) concrete = t;
                if (concrete == null) return null;
                type = concrete;
            }
            Component added = go.AddComponent(type);
            // a renderer in a prefab comes with its material
            Renderer r = added as Renderer;
            if (r != null) r.sharedMaterial = new Material((Shader)null);
            return added;
        }

        // Fills the serialized GameObject/Component fields (and arrays of them; lists start empty) of a client script.
        internal static void Fill(Component c)
        {
            Type type = c.GetType();
            if (type.Assembly == s_EngineAssembly || s_Depth >= MaxDepth) return;
            s_Depth++;
            try
            {
                for (Type t = type; t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || f.IsNotSerialized) continue;
                        if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                        object cur = f.GetValue(c);
                        Array arr = cur as Array;
                        if (arr != null && arr.Rank == 1 && Fillable(f.FieldType.GetElementType()))
                        {
                            // an array the script sized itself: its empty slots are filled
                            for (int i = 0; i < arr.Length; i++)
                                if (arr.GetValue(i) == null) arr.SetValue(Child(c.m_GameObject, f.FieldType.GetElementType(), f.Name + i), i);
                            continue;
                        }
                        if (cur != null) continue;
                        object v = Make(c.m_GameObject, f.FieldType, f.Name, Length(t, f.Name));
                        if (v != null) { f.SetValue(c, v); Preset(v, t.Name + "." + f.Name); }
                    }
                    foreach (KeyValuePair<string, string> join in s_InputLabels)
                        if (join.Key.StartsWith(t.Name + "."))
                            ((UIInput)t.GetField(join.Key.Substring(t.Name.Length + 1)).GetValue(c)).label = (UILabel)t.GetField(join.Value).GetValue(c);
                }
            }
            finally
            {
                s_Depth--;
            }
        }

        static bool Fillable(Type t) { return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t); }

        // array fields whose prefab holds another count than ArrayLength, where the code checks the count
        static readonly Dictionary<string, int> s_Lengths = new Dictionary<string, int> { { "UIGameSet.arLables", 9 } };

        static int Length(Type t, string field) { int n; return s_Lengths.TryGetValue(t.Name + "." + field, out n) ? n : ArrayLength; }

        // inputs whose prefab writes the typed text into another label field of the same script
        static readonly Dictionary<string, string> s_InputLabels = new Dictionary<string, string> { { "UIMe_Feedback.uIn_FeedbackContent", "lb_FeedbackContent" } };

        // page fields whose prefab carries a script of another name than the field's
        static readonly Dictionary<string, string> s_PageScripts = new Dictionary<string, string> { { "UIMe.uiAbout", "UIMe_About" } };

        // a portrait's Type, which the prefabs set: Club on the club pictures listed here, Player on the rest
        static readonly HashSet<string> s_ClubPortraits = new HashSet<string> { "Club_Item.Portrait", "Search_Club.Portrait", "UIClub_Admin.Portrait",
            "UIClub_InfoEdit.Portrait", "UIClub_SearchInfo.Portrait", "UIClubList_Item.Portrait", "UIClubPushSet.Portrait",
            "UISNGStatistics_set_ClubMem.Portrait", "UIMe_NewsItem.Portrait" };

        static void Preset(object made, string field)
        {
            string script;
            if (made is GameObject && s_PageScripts.TryGetValue(field, out script)) ((GameObject)made).AddComponent(Script(script));
            FieldInfo type = made.GetType().Name == "UIPortraitComponent" ? made.GetType().GetField("Type") : null;
            if (type != null) type.SetValue(made, Enum.Parse(type.FieldType, s_ClubPortraits.Contains(field) ? "Club" : "Player"));
        }

        static object Make(GameObject owner, Type ft, string name, int length = ArrayLength)
        {
            if (Fillable(ft)) return Child(owner, ft, name);
            if (ft.IsArray && ft.GetArrayRank() == 1 && Fillable(ft.GetElementType()))
            {
                Array a = Array.CreateInstance(ft.GetElementType(), length);
                for (int i = 0; i < length; i++) a.SetValue(Child(owner, ft.GetElementType(), name + i), i);
                return a;
            }
            // a list is never null in a loaded prefab; it starts empty
            if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Fillable(ft.GetGenericArguments()[0]))
                return Activator.CreateInstance(ft);
            return null;
        }

        static object Child(GameObject owner, Type t, string name)
        {
            // a script field pointing back at a script of an enclosing object gets that script
            if (typeof(Component).IsAssignableFrom(t) && t.Assembly != s_EngineAssembly)
                for (Transform p = owner.m_Transform; p != null; p = p.m_Parent)
                    foreach (Component c in p.gameObject.m_Components)
                        if (t.IsInstanceOfType(c)) return c;
            // a panel's Target is the form it sits in (the prefabs wire it so): the top of the placeholder tree
            if (t == typeof(GameObject) && name == "Target")
            {
                Transform top = owner.m_Transform;
                while (top.m_Parent != null && top.m_Parent.gameObject.m_IsPlaceholder) top = top.m_Parent;
                if (top != owner.m_Transform) return top.gameObject;
            }
            // a go<Script> field is the enclosing object that carries that script (e.g. MeuaItem.goUIGame)
            if (t == typeof(GameObject) && name.StartsWith("go"))
                for (Transform p = owner.m_Transform.m_Parent; p != null; p = p.m_Parent)
                    foreach (Component c in p.gameObject.m_Components)
                        if (c.GetType().Name == name.Substring(2)) return p.gameObject;
            GameObject go = AddChild(owner, name);
            if (t == typeof(GameObject)) return go;
            if (t == typeof(Transform)) return go.m_Transform;
            return AddFor(go, t);
        }
    }
}
