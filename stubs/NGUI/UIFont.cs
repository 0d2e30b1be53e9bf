// Stand-in for NGUI's UIFont: holds the dynamic font it wraps (a blank one for a blank prefab's font).
using UnityEngine;

public class UIFont : MonoBehaviour
{
    Font mDynamicFont;

    public Font dynamicFont
    {
        get
        {
            if (mDynamicFont == null && gameObject != null && gameObject.m_IsPlaceholder) mDynamicFont = new Font(name);
            return mDynamicFont;
        }
        set { mDynamicFont = value; }
    }
}
