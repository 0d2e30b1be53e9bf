/*
 * Keeps one lazily created instance whose dictionary caches prefabs by Resources path, so after a
 * successful load each path is served from the cache.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 特效预制体：按路径从 Resources 加载，加载过的缓存起来
/// </summary>
public class EffectResourceMgr
{
    private static EffectResourceMgr _instance = null;
    private Dictionary<string, GameObject> mPrefabs = new Dictionary<string, GameObject>();

    /// <summary>
    /// Created on the first call and reused by every later call.
    /// </summary>
    public static EffectResourceMgr Instance()
    {
        if (_instance == null)
        {
            _instance = new EffectResourceMgr();
        }
        return _instance;
    }

    /// <summary>
    /// 路径为空或不存在时返回 null
    /// </summary>
    public GameObject GetEffectPrefab(string sPath, EPreloadType eType)
    {
        if (string.IsNullOrEmpty(sPath))
        {
            return null;
        }
        GameObject prefab = null;
        if (mPrefabs.TryGetValue(sPath, out prefab))
        {
            return prefab;
        }
        prefab = Resources.Load(sPath) as GameObject;
        // Failed loads are not cached, so a missing path goes to Resources.Load again on each
        // call.
        if (prefab != null)
        {
            mPrefabs.Add(sPath, prefab);
        }
        return prefab;
    }
}
