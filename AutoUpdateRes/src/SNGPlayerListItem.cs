/*
 * Fills one row of the player list and handles its buttons. InitInfo lays out the portrait, the
 * name (width-limited), and a colored remark tag. It then switches between applicant mode, with
 * agree/refuse buttons, and stats mode, which shows table, rank, chips and stack in big blinds.
 * The player and table ids stored by InitInfo are what the click handlers act on, so InitInfo must
 * run first.
 */
using GameProtocol;
using UnityEngine;
using System;

public class SNGPlayerListItem : MonoBehaviour
{
    public UIPortraitComponent Portrait;
    public UILabel ul_Name;
    public UILabel ul_ID;

    public GameObject goArgee;
    public GameObject goRefuse;

    public UILabel lbTableNum;
    public UILabel lbRank;
    public UILabel lbBet;
    public UILabel lbBB;

    public UISprite us_Tag;

    /// <summary>
    /// Stays -1 until InitInfo runs. Every click handler checks for -1 before doing anything.
    /// </summary>
    private int iPalyerID = -1;
    private int iTableID = -1;

    public void InitInfo(CfgDef.SNG_PlayerInfo info,int iBB)
    {
        // An icon of 0 means no custom portrait, so the default one is shown.
        if (info.m_icon == 0)
        {
            Portrait.setDefault();
        }
        else
        {
            Portrait.SetPortrait(info.m_icon, info.m_id, true);
        }
        ul_ID.text = "ID:" + info.m_id.ToString();
        ul_Name.text = StringUtility.GetPlayerRemark(info.m_id, info.m_strName);

        // The label is first laid out at its natural width to measure the name. Names 200 wide or
        // more are capped at 200 and shrunk to fit.
        ul_Name.overflowMethod = UILabel.Overflow.ResizeFreely;
        ul_Name.ProcessText();
        if (ul_Name.width >= 200)
        {
            ul_Name.overflowMethod = UILabel.Overflow.ShrinkContent;
            ul_Name.width = 200;
        }
        else
        {
            ul_Name.overflowMethod = UILabel.Overflow.ResizeFreely;
        }
        ul_Name.ProcessText();

        float width = ul_Name.width;

        // The tag sits just after the name. For example, with the name at x 10, name width 150 and
        // tag width 20, the tag goes to x 170.
        us_Tag.transform.localPosition = new Vector3(ul_Name.transform.localPosition.x + width + us_Tag.width / 2f, us_Tag.transform.localPosition.y, us_Tag.transform.localPosition.z);

        GameProtocol.Remarks remark = Singleton<FriendMgr>.Instance.GetRemarkByPlayerID(info.m_id);
        if (remark != null)
        {
            if (remark.tag_id != 0)
            {
                us_Tag.gameObject.SetActive(true);

                // The tag color comes from config RGB values in 0–255, divided by 255 to get
                // Unity's 0–1 range.
                CfgDef.CFG_RemarkTag cfg = ConfTagColor.Instance.GetRemarkTag((CfgDef.RemarkTagType)((int)remark.tag_id));
                if (cfg != null)
                {
                    us_Tag.color = new Color(cfg.m_R / 255f, cfg.m_G / 255f, cfg.m_B / 255f);
                }
            }
            else
            {
                us_Tag.gameObject.SetActive(false);
            }
        }
        else
        {
            us_Tag.gameObject.SetActive(false);
        }
        
        iPalyerID = info.m_id;

        iTableID = info.m_iCurTableID;

        // Applicants show only the agree/refuse buttons. Every other status shows the stat labels
        // instead.
        if (info.m_eunStatus == PlayerStatus.PS_APPLY)
        {
            lbTableNum.gameObject.SetActive(false);
            lbRank.gameObject.SetActive(false);
            lbBet.gameObject.SetActive(false);
            goArgee.SetActive(true);
            goRefuse.SetActive(true);
            lbBB.gameObject.SetActive(false);
        }
        else
        {
            lbTableNum.gameObject.SetActive(true);
            lbRank.gameObject.SetActive(true);
            lbBet.gameObject.SetActive(true);
            goArgee.SetActive(false);
            goRefuse.SetActive(false);
            lbBB.gameObject.SetActive(true);

            if (Singleton<GameMgr>.Instance.GetCurGameStatus >= GameStatus_Match.GSM_PREPARE)
            {
                if (info.m_iCurTableID != -1)
                {
                    // Table ids are shown starting from 1 (0 becomes "1"). An id of -1, meaning no
                    // table, shows "-".
                    lbTableNum.text = (info.m_iCurTableID + 1).ToString();
                }
                else
                {
                    lbTableNum.text = "-";
                }

                lbRank.text = info.m_iCurRank.ToString();
                // The top three ranks get a highlight color. The rest are grey.
                if (info.m_iCurRank <= 3)
                {
                    lbRank.color = new Color(255f / 255f, 220f / 255f, 103f / 255f);
                }
                else
                {
                    lbRank.color = new Color(126f / 255f, 126f / 255f, 126f / 255f);
                }
                lbBet.text = StringUtility.ToCurrency(info.m_iCurBet);
            }
            else
            {
                // Before the match is prepared, the rank column shows the value from GetSignInNum
                // instead, left blank when it is 0 or less.
                int iSignInNum = Singleton<GameMgr>.Instance.GetSignInNum(info.m_id);
                if (iSignInNum <= 0)
                {
                    lbRank.text = string.Empty;
                }
                else
                {
                    lbRank.text = iSignInNum.ToString();
                }
                lbTableNum.text = "-";
                lbRank.color = new Color(126f / 255f, 126f / 255f, 126f / 255f);
                lbBet.text = StringUtility.ToCurrency(info.m_iCurBet);
            }
        }

        Singleton<FriendMgr>.Instance.UpdateMsgMapping(info.m_id, info.m_strName, info.m_icon);

        // The big-blind column shows "-" when there is no blind or no chips.
        if (iBB == 0 || info.m_iCurBet <= 0)
        {
            lbBB.text = "-";
        }
        else
        {
            // At 10 big blinds or more, the whole number is shown. Below that, one decimal is
            // shown. For example, 2500/100 gives "25", while 750/100 gives "7.5".
            long result = info.m_iCurBet / iBB;
            if(result >= 10)
            {
                lbBB.text = result.ToString();
            }
            else
            {
                double f = Math.Round((double)info.m_iCurBet / (double)iBB, 1);
                lbBB.text = f.ToString();
            } 
        }
    }

    
    public void OnCheckPlayerInfo()
    {
        if (iPalyerID != -1)
        {
            // Opens the member info form first, then shows a wait block and sends the request. The
            // form is filled when the reply arrives.
            UIMember_info memberInfo = UIFormManager.OpenForm<UIMember_info>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null,true);
            if (memberInfo)
            {
                memberInfo._Show(2);
            }

            UIWaitBlock.ShowUI(StringUtility.Localize(20000125, "获取信息中..."), 8f, true);
            NetUtility.Send<GameProtocol.GetOtherInfo_Req>(new GameProtocol.GetOtherInfo_Req { roleid = iPalyerID });
        }
    }


    public void OnClickArgee()
    {
        if(iPalyerID == -1 || Singleton<GameMgr>.Instance.GetCurGameIDX == -1)
        {
            return;
        }

        // Sends the sign-up answer with code 0 for this player to the current game, then updates
        // the local player entry through ChangePalyerInfo.
        NetUtility.Send<ApplySignUP_Res>(new ApplySignUP_Res { applyer_id = iPalyerID, code = 0 }, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)GameReqCmd.GAME_SNG_CMD, "");
        Singleton<GameMgr>.Instance.ChangePalyerInfo(iPalyerID, true);
    }

    public void OnClickRefuse()
    {
        if (iPalyerID == -1 || Singleton<GameMgr>.Instance.GetCurGameIDX == -1)
        {
            return;
        }

        // Sends the same answer with a nonzero code, then removes the player from the local
        // applicant data.
        NetUtility.Send<ApplySignUP_Res>(new ApplySignUP_Res { applyer_id = iPalyerID, code = 103000 }, Singleton<GameMgr>.Instance.GetCurGameIDX, (int)GameReqCmd.GAME_SNG_CMD, "");
        Singleton<GameMgr>.Instance.RemoveAplyPlayer(iPalyerID,true);
    }

    public void OnClickInToPlayerDesk()
    {
        if(iTableID != -1 && iPalyerID != -1)
        {
            string strShow = string.Empty;
            // Uses a different prompt when the row is the local player's own.
            if(iPalyerID == AvatarUtility.GetPlayerID())
            {
                strShow = StringUtility.Localize(21000104, "是否回到比赛？");
            }
            else
            {
                strShow = string.Format(StringUtility.Localize(21000103, "是否进入玩家{0}所在牌桌？"), ul_Name.text);
            }
            // The message box calls back by method name, so OnSuerEnter must keep that exact name.
            UIMessageBox.ShowMessage(StringUtility.Localize(20000020,"提示"), strShow, this.gameObject, "OnSuerEnter",null);
        }
    }

    public void OnSuerEnter(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok)
        {
            // Runs only when the player pressed OK in the dialog, and uses the table id stored by
            // InitInfo.
            Singleton<GameMgr>.Instance.SendEnterTableMsg(iTableID, true);
        }
    }

}
