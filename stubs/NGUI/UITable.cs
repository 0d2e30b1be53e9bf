// Stand-in for NGUI's UITable: lists its active children. Nothing is drawn, so Reposition places nothing.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
    public bool repositionNow = false;

    public List<Transform> GetChildList()
    {
        Transform myTrans = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        return list;
    }

    public void Reposition()
    {
        repositionNow = false;
    }
}
