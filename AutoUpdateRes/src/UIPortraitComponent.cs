/*
 * Shows a portrait on a UITexture: a cached texture when there is one, otherwise a PNG loaded from
 * the path PortraitManager reports, with a default image from Resources as the fallback. While
 * enabled it is registered as a PortraitManager listener. When a download for its type and id
 * finishes, OnChangedPortrait sets a flag and the next Update reloads the image. The id being
 * shown is kept in ResourceId, and a finished load is applied only if that id has not changed in
 * the meantime.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;


public class UIPortraitComponent : MonoBehaviour, PortraitManager.Listener
{
    public UITexture ttPortrait;
    public PortraitType Type;

    public byte[] Bytes;
    int ResourceId;

    bool isRefreshPortrait = false;

    private void Awake()
    {
        if (ttPortrait == null)
        {
            // Falls back to a child named "Portrait" when the field is not set; without any
            // UITexture the component never registers as a listener.
            Transform tfPortrait = gameObject.transform.FindChild("Portrait");
            if (tfPortrait != null)
            {
                ttPortrait = tfPortrait.gameObject.GetComponent<UITexture>();
            }
        }
    }

    public void _OnEnable()
    {
    }


    public void _OnDisable()
    {
    }

    public void OnEnable()
    {
        if (ttPortrait == null) return;
        Singleton<PortraitManager>.Instance.AddListener(this);
    }

    public void OnDisable()
    {
        if (ttPortrait == null) return;
        Singleton<PortraitManager>.Instance.RemoveListener(this);
    }

    public void setDefault()
    {
        // Id 0 means later loads and change notices for the previous id no longer match.
        ResourceId = 0;

        // Defaults are cached under 100 for Player and 101 for other types, so Resources.Load runs
        // only until a texture has been stored.
        Texture tex = Singleton<PortraitManager>.Instance.GetTexture(Type == PortraitType.Player ? 100 : 101);
        if (tex == null)
        {
            //加载默认图片
            tex = Resources.Load(Singleton<PortraitManager>.Instance.GetDefaultPortraitPath(Type)) as Texture;
            Singleton<PortraitManager>.Instance.SetTexture(Type == PortraitType.Player ? 100 : 101, tex);
        }
        
        if(tex != null)
            ttPortrait.mainTexture = tex;
    }

    public void SetPortrait(string url)
    {
        ttPortrait.mainTexture = Resources.Load(url) as Texture;
    }

    // 设置头像
    public void SetPortrait(int ResourceId, int OwnerId = 0, bool isUseCurData = true)
    {
        if (ResourceId <= 0) 
            setDefault();

        if (ttPortrait == null || ResourceId <= 0)
            return;

        if(OwnerId > 0)
        {
            // When isHideRolePortrait is true for the owner, the default is shown instead.
            bool isVIP = Singleton<PlayerMain>.Instance.isHideRolePortrait(OwnerId);
            if(isVIP)
            {
                setDefault();
                return;
            }
        }

        //如果禁用任意上级组件时，协程被终止！

        
        Texture tex = Singleton<PortraitManager>.Instance.GetTexture(ResourceId);
        // Set before loading so LoadPortrait and OnChangedPortrait compare against the new id.
        this.ResourceId = ResourceId;
        if (tex != null && isUseCurData)
        {
            if(ttPortrait)
                ttPortrait.mainTexture = tex;
        }
        else
        {
            // Unity cannot start a coroutine on an inactive object, so nothing is loaded in that
            // case.
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(LoadPortrait(ResourceId));
            }
        }

        tex = null;
    }

    // 修改头像成功回调
    public void OnChangedPortrait(PortraitType Type, int ResourceId)
    {
        // Only a notice for the shown type and id sets the flag; the reload waits for Update.
        if (ttPortrait == null || (ResourceId != this.ResourceId ) || (Type != this.Type)) return;

        isRefreshPortrait = true;
    }

    private void Update()
    {
        if(isRefreshPortrait)
        {
            StartCoroutine(LoadPortrait(ResourceId));
            isRefreshPortrait = false;
        }

    }

    private void RefreshPortrait()
    {
        if (ttPortrait == null || ResourceId <= 0 || Type == PortraitType.None) return;
        //如果禁用任意上级组件时，协程被终止！
        StartCoroutine(LoadPortrait(ResourceId));
    }


    // 加载头像
    IEnumerator LoadPortrait(int ResourceId = 0)
    {
        Texture Result = null;
        // May start a download in PortraitManager and return empty; the finished download later
        // triggers OnChangedPortrait and a reload.
        string FullPath = Singleton<PortraitManager>.Instance.GetPortrait(Type, ResourceId);

        if (FullPath.Length > 0)
        {
            WWW www = new WWW("file://" + FullPath); yield return www;
            if (www.isDone && www.error == null)
            {
                Result = www.texture;
            }
        }
        // Only textures read from disk are cached, so a default never fills the id's cache entry.
        if (Result == null)
        {
            // 加载默认图片
            Result = Resources.Load(Singleton<PortraitManager>.Instance.GetDefaultPortraitPath(Type)) as Texture;
        }
        else
        {
            //缓存头像贴图
            Singleton<PortraitManager>.Instance.SetTexture(ResourceId, Result);
        }

        // Skipped when the id changed during the load, so an older request cannot replace a newer
        // portrait.
        if (gameObject.activeInHierarchy && Result != null && ResourceId == this.ResourceId)
        {
            ttPortrait.mainTexture = Result;
        }

        yield return new WaitForEndOfFrame();
    }
}
