/*
 * Form holding two SNGScore layouts, one per screen orientation, and showing only the one matching
 * the current orientation. Each layout is initialised lazily the first time it is shown after
 * opening, and refresh calls are routed to the active layout. Closing or hiding clears isOpen so
 * the next RushUi starts fresh.
 */
using CfgDef;
using GameProtocol;
using UnityEngine;

public class UISNGRecordView : UIForm
{
    public bool isOpen = false;
    public SNGScore goVer;
    public SNGScore goHor;
    /// <summary>
    /// Whether the horizontal and vertical layouts have been initialised since the last open.
    /// </summary>
    bool bHaveH = false;
    bool bHvaeV = false;
    /// <summary>
    /// Orientation of the layout currently shown.
    /// </summary>
    bool bScreenHUI = false;

    public void RushUi(bool bScreenH)
    {
        // Further opens are ignored until the form is closed or hidden.
        if (isOpen)
        {
            return;
        }
        bHaveH = false;
        bHvaeV = false;
        isOpen = true;
        if (bScreenH)
        {
            goVer.gameObject.SetActive(false);
            goHor.gameObject.SetActive(true);
            goHor.InitUI(bScreenH);
            bHaveH = true;
        }
        else
        {
            goHor.gameObject.SetActive(false);
            goVer.gameObject.SetActive(true);
            goVer.InitUI(bScreenH);
            bHvaeV = true;
        }
        bScreenHUI = bScreenH;
    }

    public void RushOnRoate(bool bScreenH)
    {
        // No-op when the orientation has not changed; otherwise layouts swap and the new one is
        // initialised only on its first showing.
        if (bScreenHUI == bScreenH)
        {
            return;
        }
        bScreenHUI = bScreenH;

        if (bScreenH)
        {
            goVer.gameObject.SetActive(false);
            goHor.gameObject.SetActive(true);
            if (!bHaveH)
            {
                goHor.InitUI(bScreenH);
                bHaveH = true;
            }
        }
        else
        {
            goHor.gameObject.SetActive(false);
            goVer.gameObject.SetActive(true);
            if (!bHvaeV)
            {
                goVer.InitUI(bScreenH);
                bHvaeV = true;
            }
        }
    }

    public void RushPlayerList()
    {
        // Refreshed only if the active layout has been initialised.
        if (bScreenHUI)
        {
            if (bHaveH)
            {
                goHor.RushPlayerList(true, true);
            }
        }
        else
        {
            if (bHvaeV)
            {
                goVer.RushPlayerList(false, true);
            }
        }
    }

    public void RushCurBlindLevelAndTime()
    {
        // No isOpen check here, unlike the table, watcher and reward refreshes.
        if (bScreenHUI)
        {
            goHor.RushCurBlindLevelAndTime(true);
        }
        else
        {
            goVer.RushCurBlindLevelAndTime(true);
        }
    }

    public void RushNextLevelTime()
    {
        if (bScreenHUI)
        {
            goHor.RushNextLevelTime();
        }
        else
        {
            goVer.RushNextLevelTime();
        }
    }

    public override void OnClose()
    {
        isOpen = false;
        // Closes without a show/hide direction and marks the form for destruction.
        mDirection = ShowHideDirection.none;
        isDestroy = true;
        base.OnClose();
    }

    public void HideUI()
    {
        isOpen = false;
        // Same as OnClose but with the custom animation direction.
        mDirection = ShowHideDirection.custom_ani;
        isDestroy = true;
        base.OnClose();
    }

    /// <summary>
    /// Refreshes the active layout's table info only while open.
    /// </summary>
    public void RusnDownTableList()
    {
        if (!isOpen)
        {
            return;
        }

        if (bScreenHUI)
        {
            goHor.RushDownTableInfo();
        }
        else
        {
            goVer.RushDownTableInfo();
        }

    }

    public void RushLookerInfo()
    {
        if (!isOpen)
        {
            return;
        }

        if (bScreenHUI)
        {
            goHor.RushLookerItemInfo();
        }
        else
        {
            goVer.RushLookerItemInfo();
        }
    }

    public void RushRewardTable()
    {
        if (!isOpen)
        {
            return;
        }

        // Refreshes only for fixed-paid payouts while fewer players have signed in than
        // award_param.
        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_type != GameAwardType.GWT_FIXED_PAID)
        {
            return;
        }

        if (Singleton<GameMgr>.Instance.GetCurGameOptions.award_param <= Singleton<GameMgr>.Instance.GetCurSignInNum)
        {
            return;
        }

        if (bScreenHUI)
        {
            goHor.RushRewardTable();
        }
        else
        {
            goVer.RushRewardTable();
        }
    }
}
