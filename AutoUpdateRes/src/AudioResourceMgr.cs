/*
 * Loads audio clips from Resources by path and caches them in one lazily created instance, so
 * after a successful load each path is served from the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 音效资源：按路径从 Resources 加载 AudioClip，加载过的缓存起来
/// </summary>
public class AudioResourceMgr
{
    private static AudioResourceMgr _instance = null;
    private Dictionary<string, AudioClip> mClips = new Dictionary<string, AudioClip>();

    public static AudioResourceMgr Instance()
    {
        if (_instance == null)
        {
            _instance = new AudioResourceMgr();
        }
        return _instance;
    }

    /// <summary>
    /// 路径不存在时返回 null
    /// </summary>
    public AudioClip GetPrefab(string sPath)
    {
        AudioClip clip = null;
        if (mClips.TryGetValue(sPath, out clip))
        {
            return clip;
        }
        clip = Resources.Load(sPath) as AudioClip;
        // A failed load is not cached, so a missing path is tried again on every call.
        if (clip != null)
        {
            mClips.Add(sPath, clip);
        }
        return clip;
    }
}
