/*
 * Sets each active child's local x to the sum of the earlier widths and spacings, keeping its y
 * and z. For example, widths 100 and 50 with spacing 10 place the children at 0 and 110.
 */
using UnityEngine;

/// <summary>
/// 把子控件从左到右依次排开，每个紧接在前一个的右边
/// </summary>
public class UISizer : MonoBehaviour
{
    public float spacing = 0f;

    public void Reposition()
    {
        float x = 0f;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            // Inactive children take no place in the row.
            if (!child.gameObject.activeSelf)
            {
                continue;
            }
            Vector3 pos = child.localPosition;
            child.localPosition = new Vector3(x, pos.y, pos.z);
            UIWidget widget = child.GetComponent<UIWidget>();
            // A child without a UIWidget adds only the spacing.
            if (widget != null)
            {
                x += widget.width;
            }
            x += spacing;
        }
    }
}
