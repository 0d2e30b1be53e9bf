/*
 * Fills one scroll-list row with up to two table summaries: one entry hides the right slot, two
 * fill both, and any other count hides the whole row.
 */
using CfgDef;
using UnityEngine;

public class SNGTableInfoItemGroup : MonoBehaviour
{
    public SNGTableInfoItem ItemLeft;
    public SNGTableInfoItem ItemRight;

    public void FillInfo(Sng_TableGroupDate TableInfo, int iTableNum)
    {
        if (TableInfo.iTotalTableNum == 1)
        {
            ItemLeft.gameObject.SetActive(true);
            ItemRight.gameObject.SetActive(false);
            ItemLeft.SetInfo(TableInfo.tableDate1, iTableNum);
        }
        else if (TableInfo.iTotalTableNum == 2)
        {
            ItemLeft.gameObject.SetActive(true);
            ItemRight.gameObject.SetActive(true);
            ItemLeft.SetInfo(TableInfo.tableDate1, iTableNum);
            ItemRight.SetInfo(TableInfo.tableDate2, iTableNum);
        }
        else
        {
            // Filling again with one or two entries toggles only the item objects, not this row.
            gameObject.SetActive(false);
        }
    }
}
