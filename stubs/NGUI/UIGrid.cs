// Stand-in for NGUI's UIGrid: holds cell size, sorting and pivot; lists its active children.
// Nothing is drawn, so Reposition places nothing.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public float cellHeight = 200f;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public bool repositionNow = false;

    /// The active children, by name when sorting is Alphabetic.
    public List<Transform> GetChildList()
    {
        Transform myTrans = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < myTrans.childCount; ++i)
        {
            Transform t = myTrans.GetChild(i);
            if (t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort(delegate (Transform a, Transform b) { return string.CompareOrdinal(a.name, b.name); });
        return list;
    }

    public void Reposition()
    {
        repositionNow = false;
    }
}
