/*
 * Spawns an effect prefab, found by path, as a child of this object and drives it each frame
 * through EfObject until it reports ended, then hides it. Start fetches the prefab and, when
 * bAutoStartEffect is set and the path is non-empty, plays it at once.
 */
using UnityEngine;

[AddComponentMenu("GameUI/UIEffectObjSpawn")]
public class UIEffectObjSpawn : MonoBehaviour
{
    public string sEffectPath;
	EfObject mEfObj;

	public bool bAutoStartEffect = true;

    public bool IsPlaying
    {
        get {
            // False before a spawn or after ClearEffect; after that it follows whether the
            // instance is active.
            if (mEfObj == null)
                return false;
            return mEfObj.gameObject.activeSelf;
        }
    }
        
    void Start()
    {
        EffectResourceMgr.Instance().GetEffectPrefab(sEffectPath, EPreloadType.NONE);
        if (bAutoStartEffect && !string.IsNullOrEmpty(sEffectPath))
        {
            PlayEffect();
        }
    }

    public void ClearEffect()
    {
        if (mEfObj)
        {
            GameObject.Destroy(mEfObj.gameObject);
            mEfObj = null;
        }
    }

    public void PlayEffect()
    {
        // Spawns only once; later calls reuse the instance, reactivating and restarting it.
        if (mEfObj == null)
        {
            _SpawnEffect();
        }        

        if (mEfObj)
        {
            mEfObj.gameObject.SetActive(true);
            mEfObj.EffectStart();
        }
    }

	void _SpawnEffect()
	{
	    if (string.IsNullOrEmpty(sEffectPath))
            return;
        
		GameObject effectPrefab = EffectResourceMgr.Instance().GetEffectPrefab(sEffectPath, EPreloadType.NONE);
		if (effectPrefab != null)
		{
			GameObject go = GameObject.Instantiate(effectPrefab) as GameObject;
			if (go != null)
			{
                go.name = sEffectPath;
				// Sits at this object's origin on its layer, so the same camera renders it. mEfObj
				// stays null if the prefab has no EfObject.
				go.transform.parent = transform;
				go.transform.localPosition = Vector3.zero;
                GameUtils.SetLayerRecursive(go.transform, gameObject.layer);
				mEfObj = go.GetComponent<EfObject>();
			}
		}
	}

	void Update()
	{
		// Advances the effect by Time.deltaTime and hides it once ended, keeping the instance so
		// PlayEffect can replay it.
		if (mEfObj == null || !mEfObj.gameObject.activeInHierarchy)
			return;
		mEfObj.EffectUpdate(Time.deltaTime);
		if (mEfObj.IsEnded())
			mEfObj.gameObject.SetActive(false);
	}

    void OnDisable()
    {
        
    }
}
