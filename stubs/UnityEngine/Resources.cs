// Stand-in for UnityEngine.Resources: the game's art and prefabs are missing, so a prefab path gives a
// placeholder GameObject (see Placeholders) and any other path a blank asset of the kind the path holds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static Object Load(string path) { return Load(path, KindOf(path)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (systemTypeInstance == typeof(GameObject) || systemTypeInstance == typeof(Object))
                return Placeholders.Prefab(path);
            string key = systemTypeInstance.Name + ":" + path;
            Object o;
            if (s_Assets.TryGetValue(key, out o) && o) return o;
            o = Blank(systemTypeInstance);
            if (o == null) return null;
            o.name = path.Substring(path.LastIndexOf('/') + 1);
            s_Assets[key] = o;
            return o;
        }

        // What an untyped Load finds under the client's resource folders.
        static Type KindOf(string path)
        {
            string p = path.Replace('\\', '/');
            if (p.StartsWith("Audio/", StringComparison.OrdinalIgnoreCase) || p.IndexOf("/Audio/", StringComparison.OrdinalIgnoreCase) >= 0) return typeof(AudioClip);
            if (p.StartsWith("Texture/", StringComparison.OrdinalIgnoreCase) || p.StartsWith("GameRes/", StringComparison.OrdinalIgnoreCase)) return typeof(Texture2D);
            if (p.IndexOf("Config/", StringComparison.OrdinalIgnoreCase) >= 0) return typeof(TextAsset);
            return typeof(GameObject);
        }

        static Object Blank(Type t)
        {
            if (t == typeof(AudioClip)) return AudioClip.Create("", 0, 1, 8000, false);
            if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(2, 2);
            if (t == typeof(TextAsset)) return new TextAsset("");
            // A Component type yields null here. Unity's Load with a component type returns that
            // component from the prefab at the path.
            if (typeof(Object).IsAssignableFrom(t) && !t.IsAbstract && !typeof(Component).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                return (Object)Activator.CreateInstance(t);
            return null;
        }

        /// <summary>
        /// Nothing is unloaded here; Unity frees the assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }
}
