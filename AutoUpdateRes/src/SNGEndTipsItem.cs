/*
 * Fills the end-of-match tips panel, either for a single rank (SetInfo) or for the top three
 * finishers (SetEndTips). Both methods write to the same second-row icon, tip and name widgets, so
 * whichever runs last decides what they show. Player names pass through GetPlayerRemark with the
 * role id and role name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SNGEndTipsItem : MonoBehaviour
{
    public UILabel lb1stName;
    public UISprite sp2stIcon;
    public UILabel lb2stTips;
    public UILabel lb2stName;
    public UISprite sp3stIcon;
    public UILabel lb3stTips;
    public UILabel lb3stName;
    /// <summary>
    /// 单个Rank提示.
    /// </summary>
    /// <param name="iRank"></param>
    public void SetInfo( int iRank)
    {
        if(sp2stIcon)
        {
            // Only ranks 1 to 3 change the icon; any other rank leaves the previous sprite in
            // place.
            if(iRank == 1)
            {
                sp2stIcon.spriteName = "SNG_no_1";
            }
            else if(iRank == 2)
            {
                sp2stIcon.spriteName = "SNG_no_2";
            }
            else if(iRank == 3)
            {
                sp2stIcon.spriteName = "SNG_no_3";
            }
        }
        if(lb2stTips)
        {
            lb2stTips.text = string.Format(StringUtility.Localize(10000272, "第 {0} 名"), iRank);
        }
        if (lb2stName)
        {
            // The late-registration message shows only when three things hold: late registration
            // is enabled (level above 0), the current level has not passed it, and seats remain
            // (player_max above the signed-in count). In every other case the encouragement text
            // is used.
            if (Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level > 0 && Singleton<GameMgr>.Instance.GetCurLevel <= Singleton<GameMgr>.Instance.GetCurGameOptions.late_register_level && Singleton<GameMgr>.Instance.GetCurGameOptions.player_max > Singleton<GameMgr>.Instance.GetCurSignInNum)
            {
                lb2stName.text = StringUtility.Localize(10000286,"请在延时报名阶段结束后查看最终名次");
            }
            else
            {
                lb2stName.text = StringUtility.Localize(10000270,"请继续努力!");
            }
        }
    }
    //获取过程提示.
    public void SetEndTips(System.Collections.Generic.List<GameProtocol.MatchRecord_Role> lst)
    {
        // Every slot starts as none, with default rank numbers 2 and 3, so an empty list or one
        // with fewer than three entries still shows a full panel.
        lb1stName.text = StringUtility.Localize(20000290,"无");
        lb2stName.text = StringUtility.Localize(20000290,"无");
        lb3stName.text = StringUtility.Localize(20000290,"无");
        lb2stTips.text = string.Format(StringUtility.Localize(10000272, "第 {0} 名"), 2);
        lb3stTips.text = string.Format(StringUtility.Localize(10000272, "第 {0} 名"), 3);
        // List position, not ranking, picks the row. Entry 0 always fills the first-place name,
        // entries 1 and 2 fill the lower rows with their own ranking number, and entries after the
        // third are ignored. The lower icons change only for rankings 2 or 3.
        for(int i = 0; i < lst.Count; i++)
        {
            if(i == 0)
            {
                lb1stName.text = StringUtility.GetPlayerRemark(lst[i].role_info.role_id, lst[i].role_info.role_name);
            }
            else if(i == 1)
            {
                if(lst[i].ranking == 2)
                {
                    sp2stIcon.spriteName = "SNG_no_2";
                }
                else if( lst[i].ranking == 3)
                {
                    sp2stIcon.spriteName = "SNG_no_3";
                }
                lb2stTips.text = string.Format(StringUtility.Localize(10000272, "第 {0} 名"), lst[i].ranking);
                lb2stName.text = StringUtility.GetPlayerRemark(lst[i].role_info.role_id, lst[i].role_info.role_name);
            }
            else if(i == 2)
            {
                if (lst[i].ranking == 2)
                {
                    sp3stIcon.spriteName = "SNG_no_2";
                }
                else if (lst[i].ranking == 3)
                {
                    sp3stIcon.spriteName = "SNG_no_3";
                }
                lb3stTips.text = string.Format(StringUtility.Localize(10000272, "第 {0} 名"), lst[i].ranking);
                lb3stName.text = StringUtility.GetPlayerRemark(lst[i].role_info.role_id, lst[i].role_info.role_name);
            }
        }
    }
}
