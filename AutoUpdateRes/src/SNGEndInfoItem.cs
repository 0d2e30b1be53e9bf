/*
 * Fills one row of an end-of-match ranking list from a MatchRecord_Role and opens that player's
 * detail view when clicked. SetRankItem must run first: it stores the record, the role id and the
 * portrait flag, which OnClickPlayerDetail and ShowHeadOnUpdate read later. The row shows a medal
 * sprite or a number for the rank, the remark name, the result value and an optional coloured
 * remark tag. Everything is tinted white only for the local player.
 */
using UnityEngine;

public class SNGEndInfoItem : MonoBehaviour
{
    public UISprite spRank;
    public UILabel lbRank;
    public UILabel lbName;
    public UIPortraitComponent Portrait;
    public UISprite usTag;
    public UILabel lbReward;

    private bool bShowHeadInfo = false;
    private GameProtocol.MatchRecord_Role tempRoleInfo = null;
    /// <summary>
    /// -1 means no row has been set yet; OnClickPlayerDetail does nothing while it holds this
    /// value.
    /// </summary>
    private int iPlayerId = -1;
    public void SetRankItem(GameProtocol.MatchRecord_Role roleInfo,bool bShowHead)
    {
        // A null record returns at once and leaves the previous state, including iPlayerId,
        // untouched.
        if (null == roleInfo)
        {
            return;
        }
        tempRoleInfo = roleInfo;
        iPlayerId = roleInfo.role_info.role_id;
        bShowHeadInfo = bShowHead;
        Color cLigth = Color.white;
        Color cNotLigth = new Color(0.4862745f, 0.4862745f, 0.4862745f);
        Color cNotLigthRank = new Color(0.65098041f, 0.60000002f, 0.42352942f);
        if (Portrait)
        {
            // When bShowHead is false the portrait stays hidden until ShowHeadOnUpdate turns it
            // on.
            if (bShowHead)
            {
                Portrait.gameObject.SetActive(true);
                Portrait.SetPortrait(roleInfo.role_info.role_icon, roleInfo.role_info.role_id, true);
            }
            else
            {
                Portrait.gameObject.SetActive(false);
            }
        }
        spRank.gameObject.SetActive(false);
        lbRank.gameObject.SetActive(false);
        // Ranks above 3 show as plain text, and 1, 2 and 3 pick a medal sprite. A ranking of 0 or
        // below also takes the sprite branch, where it gets an empty sprite name.
        if (roleInfo.ranking > 3)
        {
            lbRank.gameObject.SetActive(true);
            lbRank.text = roleInfo.ranking.ToString();
        }
        else
        {
            spRank.gameObject.SetActive(true);
            string strRank = string.Empty;
            if (roleInfo.ranking == 1)
            {
                strRank = "reward_no1";
            }
            else if (roleInfo.ranking == 2)
            {
                strRank = "reward_no2";
            }
            else if (roleInfo.ranking == 3)
            {
                strRank = "reward_no3";
            }
            spRank.spriteName = strRank;
        }

        // Only the local player's row stays white. Other rows are dimmed, and the rank label gets
        // its own tint.
        if (roleInfo.role_info.role_id == AvatarUtility.GetPlayerID())
        {
            lbName.color = cLigth;
            lbRank.color = cLigth;
            lbReward.color = cLigth;
        }
        else
        {
            lbName.color = cNotLigth;
            lbRank.color = cNotLigthRank;
            lbReward.color = cNotLigth;
        }

        if (lbName)
        {
            lbName.text = StringUtility.GetPlayerRemark(roleInfo.role_info.role_id, roleInfo.role_info.role_name);
        }

        if (lbReward)
        {
            lbReward.text = roleInfo.result.ToString();
        }

        CfgDef.RemarkTagType tagType = Singleton<FriendMgr>.Instance.GetRemarkTagByPlayerID(roleInfo.role_info.role_id);
        if (tagType == CfgDef.RemarkTagType.NONE)
        {
            usTag.gameObject.SetActive(false);
        }
        else
        {
            usTag.gameObject.SetActive(true);
            CfgDef.CFG_RemarkTag cfgRemaekTag = Singleton<ConfTagColor>.Instance.GetRemarkTag(tagType);
            if (cfgRemaekTag != null)
            {
                // Config colour channels run from 0 to 255 and are scaled to Unity's 0 to 1 range.
                // With no config entry the tag keeps its current colour.
                usTag.color = new Color(cfgRemaekTag.m_R / 255f, cfgRemaekTag.m_G / 255f, cfgRemaekTag.m_B / 255f);
            }
            float iWidth = lbName.width;
            // Places the tag just right of the name: name x plus name width plus a third of the
            // tag width. For example, a name at x 0 that is 120 wide and a tag 30 wide put the tag
            // at x 130.
            usTag.transform.localPosition = new Vector3(lbName.transform.localPosition.x + iWidth + (usTag.width * 1 / 3f), usTag.transform.localPosition.y, usTag.transform.localPosition.z);
        }
    }
    public void OnClickPlayerDetail()
    {
        if (iPlayerId == -1)
            return;
        UIAnalysis analysis = UIFormManager.OpenForm<UIAnalysis>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, true, null);
        if (analysis != null)
        {
            analysis.ClearData();
            // The form is cleared before the request so old data is not shown. The wait overlay
            // stays up for at most 8 seconds while the request for this role id is sent.
            UIWaitBlock.ShowUI(StringUtility.Localize(20000125,"获取信息中..."), 8f, true, false, true);
            GameProtocol.GetOtherInfo_Req req = new GameProtocol.GetOtherInfo_Req();
            req.roleid = iPlayerId;
            NetUtility.Send<GameProtocol.GetOtherInfo_Req>(req, -1, 2, string.Empty);
        }
    }
    public void ShowHeadOnUpdate()
    {
        // Shows a portrait that SetRankItem left hidden. It does nothing before SetRankItem has
        // stored a record, or if the portrait was already shown.
        if (!bShowHeadInfo && null != tempRoleInfo)
        {
            bShowHeadInfo = true;
            Portrait.gameObject.SetActive(true);
            Portrait.SetPortrait(tempRoleInfo.role_info.role_icon, tempRoleInfo.role_info.role_id, true);
        }
    }
}
