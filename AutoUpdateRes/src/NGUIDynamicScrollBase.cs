using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the long scroll lists: only as many cells as fit in the panel (plus one) are made from
/// prefab; as the panel scrolls, the cells move down the list and the subclass fills each one for
/// its data index in ResetItemData. Subclasses call BaseOnEnable once to make the cells and
/// BaseUpdate every frame, and set DataListCount when the data changes.
/// </summary>
public abstract class NGUIDynamicScrollBase : MonoBehaviour
{
    public UIPanel panel;
    public UIGrid grid;
    public GameObject prefab;
    public int cellHeight = 100;

    protected List<GameObject> m_cellList;
    protected int m_maxLine = 0;
    /// <summary>
    /// Height of the filler rows UIAnim adds under a short list.
    /// </summary>
    protected int ListNoneNoneHeight = 0;

    int mDataListCount = 0;
    int mFirstIndex = -1;

    protected int DataListCount
    {
        get { return mDataListCount; }
        set
        {
            mDataListCount = value;
            mFirstIndex = -1;
            BaseUpdate();
        }
    }

    protected abstract void ResetItemData(GameObject go, int index);

    /// <summary>
    /// Makes the cells: as many as the panel's height holds, plus one for the row partly shown.
    /// </summary>
    protected void BaseOnEnable()
    {
        m_maxLine = Mathf.CeilToInt(panel.finalClipRegion.w / cellHeight) + 1;
        m_cellList = new List<GameObject>();
        for (int i = 0; i < m_maxLine; i++)
        {
            GameObject go = GameObject.Instantiate(prefab) as GameObject;
            go.transform.parent = grid.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(false);
            m_cellList.Add(go);
        }
        mFirstIndex = -1;
    }

    /// <summary>
    /// Places the cells for the current scroll position and fills those whose index changed.
    /// </summary>
    protected void BaseUpdate()
    {
        if (m_cellList == null || panel == null)
            return;
        int iFirst = Mathf.Max(0, (int)(panel.transform.localPosition.y / cellHeight));
        if (iFirst == mFirstIndex)
            return;
        mFirstIndex = iFirst;
        for (int i = 0; i < m_cellList.Count; i++)
        {
            int index = iFirst + i;
            GameObject go = m_cellList[i];
            if (index >= mDataListCount)
            {
                go.SetActive(false);
                continue;
            }
            go.SetActive(true);
            go.transform.localPosition = new Vector3(0f, -index * cellHeight, 0f);
            ResetItemData(go, index);
        }
    }
}
