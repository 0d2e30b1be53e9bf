// Stand-in for NGUI's NGUIMath: the bounds of the widgets under a transform.
using UnityEngine;

static public class NGUIMath
{
    /// The box around every active widget under content, in relativeTo's local space.
    static public Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        if (content != null && relativeTo != null)
        {
            UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
            bool found = false;
            Bounds b = new Bounds(Vector3.zero, Vector3.zero);
            for (int i = 0; i < widgets.Length; ++i)
            {
                UIWidget w = widgets[i];
                if (!w.enabled) continue;
                Vector2 offset = GetPivotOffset(w.pivot);
                float x0 = -offset.x * w.width;
                float y0 = -offset.y * w.height;
                Vector3[] corners =
                {
                    new Vector3(x0, y0, 0f),
                    new Vector3(x0, y0 + w.height, 0f),
                    new Vector3(x0 + w.width, y0 + w.height, 0f),
                    new Vector3(x0 + w.width, y0, 0f),
                };
                for (int j = 0; j < 4; ++j)
                {
                    Vector3 v = relativeTo.InverseTransformPoint(w.transform.TransformPoint(corners[j]));
                    if (!found) { b = new Bounds(v, Vector3.zero); found = true; }
                    else b.Encapsulate(v);
                }
            }
            if (found) return b;
        }
        return new Bounds(Vector3.zero, Vector3.zero);
    }

    /// 0 at the left/bottom edge, 0.5 at the centre, 1 at the right/top edge.
    static public Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        Vector2 v = Vector2.zero;
        if (pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Bottom) v.x = 0.5f;
        else if (pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight) v.x = 1f;
        if (pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.Center || pv == UIWidget.Pivot.Right) v.y = 0.5f;
        else if (pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight) v.y = 1f;
        return v;
    }
}
