/*
 * Sets the layer on an object and, by recursing through each child, on its whole hierarchy.
 */
using UnityEngine;

public static class GameUtils
{
    /// <summary>
    /// 把对象及其所有子对象设为同一层
    /// </summary>
    public static void SetLayerRecursive(Transform trans, int layer)
    {
        trans.gameObject.layer = layer;
        for (int i = 0; i < trans.childCount; i++)
        {
            SetLayerRecursive(trans.GetChild(i), layer);
        }
    }
}
