/*
 * Shows the end-of-match popup for a sit-and-go game in vertical and horizontal layouts.
 * ShowSNGEndIndo closes any open UISNGend and UIMessageBox, opens a new form, and stores the
 * callback target, method name, end flag and record. It then calls SetBaseInfo, which picks one
 * tip item per layout. Both layouts are filled at once, so OnRotate only swaps which root is
 * active. OnClickSure closes the form and notifies the caller through SendMessage.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using GameProtocol;

public class UISNGend : UIForm
{
    public GameObject goVerTical;
    public GameObject goHorizon;

    public SNGEndTipsItem ItemEndAllV;
    public SNGEndTipsItem ItemEnd123V;
    public SNGEndTipsItem ItemEndRewardV;
    public SNGEndTipsItem ItemEndNothingV;

    public SNGEndTipsItem ItemEndAllH;
    public SNGEndTipsItem ItemEnd123H;
    public SNGEndTipsItem ItemEndRewardH;
    public SNGEndTipsItem ItemEndNothingH;

    /// <summary>
    /// True shows the top three from result and also makes OnClickSure pass result to the callback;
    /// false shows only the player's own rank.
    /// </summary>
    public bool bGameEnd = false;
    /// <summary>
    /// Name of the method invoked on goEvent by SendMessage when the player confirms.
    /// </summary>
    public string strCallBack = "OnSureEndGame";
    private bool bHaveVinfo = false;
    private bool bHaveHorizon = false;

    public GameObject goEvent;
    public MatchRecord result;

    /// <summary>
    /// 显示比赛信息
    /// </summary>
    /// <param name="goEventObj">关闭后要反馈的物体</param>
    /// <param name="func">关闭后要反馈的方法</param>
    /// <param name="iRank">玩家名次</param>
    /// <param name="bInRewardCircle">是否在奖励圈内</param>
    /// <param name="bHScreen">是否是横屏</param>
    /// <param name="bEndGame">true显示前三名排名，false显示自己的名次</param>
    /// <param name="date">显示战绩的数据</param>
    public static void ShowSNGEndIndo(GameObject goEventObj, string func,
     int iRank, bool bInRewardCircle, bool bHScreen, bool bEndGame = false, MatchRecord date = null)
    {

        // Existing popups are closed first, so only one end popup and no message box sit over it.
        if (UIFormManager.IsActive<UISNGend>())
        {
            UIFormManager.CloseForm<UISNGend>();
        }
        if (UIFormManager.IsActive<UIMessageBox>())
        {
            UIFormManager.CloseForm<UIMessageBox>();
        }

        UISNGend endUI = UIFormManager.OpenForm<UISNGend>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none,
                       UIForm.ShowHideDirection.none, UIAnchorType.CENTER_UP, true, "UISNGend", false, "UIGame");
        if (endUI)
        {
            // These fields must be set before SetBaseInfo, which reads bGameEnd and result.
            endUI.goEvent = goEventObj;
            endUI.strCallBack = func;
            endUI.bGameEnd = bEndGame;
            endUI.result = date;
            endUI.SetBaseInfo(bInRewardCircle, iRank, bHScreen);
        }
    }

    public void SetBaseInfo(bool bInRewardCircle, int iRank, bool bHScreen)
    {
        goVerTical.SetActive(!bHScreen);
        goHorizon.SetActive(bHScreen);
        if (bGameEnd)
        {
            // Sorts player_info in place by ascending ranking, changing the record later sent
            // back, and takes at most the first three. A two-player record gives a list of two.
            // result must be non-null when bGameEnd is true.
            result.player_info.Sort(delegate(MatchRecord_Role t1, MatchRecord_Role t2) { return t1.ranking.CompareTo(t2.ranking); });
            List<MatchRecord_Role> lst = new List<MatchRecord_Role>();
            lst.Clear();
            for (int i = 0; i < Mathf.Min(result.player_info.Count, 3); i++)
            {
                lst.Add(result.player_info[i]);
            }
            //排名总列表设置
            ItemEndAllH.gameObject.SetActive(true);
            ItemEndAllH.SetEndTips(lst);
            ItemEnd123H.gameObject.SetActive(false);
            ItemEndRewardH.gameObject.SetActive(false);
            ItemEndNothingH.gameObject.SetActive(false);

            //排名总列表设置
            ItemEndAllV.gameObject.SetActive(true);
            ItemEndAllV.SetEndTips(lst);
            ItemEnd123V.gameObject.SetActive(false);
            ItemEndRewardV.gameObject.SetActive(false);
            ItemEndNothingV.gameObject.SetActive(false);
            return;
        }


        // Inside the reward circle, ranks 1–3 use the top-three item and lower ranks use the
        // reward item; e.g. rank 5 shows the reward item. Outside the circle, the nothing item is
        // used.
        if (bInRewardCircle)
        {
            if (iRank <= 3)
            {
                ItemEndAllH.gameObject.SetActive(false);
                ItemEnd123H.gameObject.SetActive(true);
                ItemEnd123H.SetInfo(iRank);
                ItemEndRewardH.gameObject.SetActive(false);
                ItemEndNothingH.gameObject.SetActive(false);
            }
            else
            {
                ItemEndAllH.gameObject.SetActive(false);
                ItemEnd123H.gameObject.SetActive(false);
                ItemEndRewardH.gameObject.SetActive(true);
                ItemEndRewardH.SetInfo(iRank);
                ItemEndNothingH.gameObject.SetActive(false);
            }
        }
        else
        {
            ItemEndAllH.gameObject.SetActive(false);
            ItemEnd123H.gameObject.SetActive(false);
            ItemEndRewardH.gameObject.SetActive(false);
            ItemEndNothingH.gameObject.SetActive(true);
            ItemEndNothingH.SetInfo(iRank);
        }

        // The vertical layout repeats the same choice, so rotating later shows the same state.
        if (bInRewardCircle)
        {
            if (iRank <= 3)
            {
                ItemEndAllV.gameObject.SetActive(false);
                ItemEnd123V.gameObject.SetActive(true);
                ItemEnd123V.SetInfo(iRank);
                ItemEndRewardV.gameObject.SetActive(false);
                ItemEndNothingV.gameObject.SetActive(false);
            }
            else
            {
                ItemEndAllV.gameObject.SetActive(false);
                ItemEnd123V.gameObject.SetActive(false);
                ItemEndRewardV.gameObject.SetActive(true);
                ItemEndRewardV.SetInfo(iRank);
                ItemEndNothingV.gameObject.SetActive(false);
            }
        }
        else
        {
            ItemEndAllV.gameObject.SetActive(false);
            ItemEnd123V.gameObject.SetActive(false);
            ItemEndRewardV.gameObject.SetActive(false);
            ItemEndNothingV.gameObject.SetActive(true);
            ItemEndNothingV.SetInfo(iRank);
        }
    }

    public void OnClickSure()
    {
        // The form is closed before the callback runs; with bGameEnd the sorted record goes along
        // as the message argument.
        UIFormManager.CloseForm<UISNGend>();
        if (goEvent != null && strCallBack != null)
        {
            if (bGameEnd)
            {
                goEvent.SendMessage(strCallBack, result);
            }
            else
            {
                goEvent.SendMessage(strCallBack);
            }
        }
    }

    /// <summary>
    /// Both layouts are already filled, so rotation only toggles which root is active.
    /// </summary>
    public void OnRotate(bool bScreenH)
    {
        goVerTical.SetActive(!bScreenH);
        goHorizon.SetActive(bScreenH);
    }
}
