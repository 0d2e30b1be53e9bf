// Stand-in for NGUI's NGUITools: the helpers the client calls.
using UnityEngine;

static public class NGUITools
{
    /// The first T on the object or one of its parents.
    static public T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        Transform t = go.transform;
        while (t != null)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
            t = t.parent;
        }
        return null;
    }

    /// A blank prefab's widget has blank parts: the part the prefab would link, made on a placeholder
    /// child (null for an object the code made itself).
    static internal T PlaceholderPart<T>(Component owner, string name) where T : Component
    {
        GameObject go = owner.gameObject;
        if (go == null || !go.m_IsPlaceholder) return null;
        return go.transform.Find(name).GetComponent<T>();
    }
}
