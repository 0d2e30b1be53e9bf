// Stand-in for UnityEngine.AssetBundle: a bundle here is a FOLDER of the bundle's name holding one text file
// per asset; its assets are TextAssets named by file name without extension.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly string m_Dir;

        AssetBundle(string dir) { m_Dir = dir; name = Path.GetFileName(dir); }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!Directory.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return new AssetBundle(path);
        }

        string[] Files()
        {
            string[] fs = Directory.GetFiles(m_Dir);
            Array.Sort(fs, StringComparer.Ordinal);
            return fs;
        }

        public Object[] LoadAllAssets()
        {
            List<Object> r = new List<Object>();
            foreach (string f in Files()) r.Add(new TextAsset(Path.GetFileNameWithoutExtension(f), File.ReadAllBytes(f)));
            return r.ToArray();
        }

        public Object LoadAsset(string name)
        {
            foreach (string f in Files())
                if (string.Equals(Path.GetFileNameWithoutExtension(f), Path.GetFileNameWithoutExtension(name), StringComparison.OrdinalIgnoreCase))
                    return new TextAsset(Path.GetFileNameWithoutExtension(f), File.ReadAllBytes(f));
            return null;
        }

        public Object Load(string name) { return LoadAsset(name); }

        // The bundle's files stay on disk; assets already loaded from it live on either way.
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
