/*
 * Displays one friend's remark entry (nickname, remark, coloured tag and a shortened note) and
 * lets the player view that friend's profile, edit the remark or clear it. Init stores the
 * FrendRemarks record and draws it, and DrawRemark keeps that record and the labels in step. Edits
 * and deletions are first written to FriendMgr's local list and then sent to the server as a
 * SetRemarks_Req. As a FriendMgr listener the item also receives role info replies, which fill in
 * the friend's name and icon, and remark changes for its own role, which it passes on to the
 * UIRemarks list.
 */
using UnityEngine;
using GameProtocol;
using CfgDef;
using System;

public class UIRemarks_Item : MonoBehaviour, FriendMgr.Listener
{
    public UIRemarks remarksList;
    public FrendRemarks mFrend;
    public UILabel ul_Name;
    public UILabel ul_Remarks;
    public UISprite us_Tag;
    public UILabel ul_Notes;
    public GameObject us_DeleteBtn;
    public UIPortraitComponent Portrait;
    /// <summary>
    /// Makes LoadIcon act once per item: it is set after either the info request or the portrait
    /// call, so scrolling back to the item sends nothing again.
    /// </summary>
    bool isLoadIcon = false;

    void Start()
    {
        // Registration happens here and RemoveLis is the only place in this class that undoes it.
        Singleton<FriendMgr>.Instance.AddListener(this);
    }

    /// <summary>
    /// 移除监听
    /// </summary>
    public void RemoveLis()
    {
        Singleton<FriendMgr>.Instance.RemoveListener(this);
    }

    public void Init(FrendRemarks mfrend)
    {
        // The record is kept by reference, so DrawRemark and OnShowOtherRoleInfo write their
        // changes straight into the same FrendRemarks object the caller passed in.
        mFrend = mfrend;

        ul_Name.text = StringUtility.Localize(10000043, "昵称") + "：" + mfrend.mName;
        DrawRemark(mfrend.mRemark, mfrend.mTag, mfrend.mNotes);
    }

    public void LoadIcon()
    {
        if (!isLoadIcon)
        {
            // An icon id of 0 is taken as not yet known; the reply to this request reaches
            // OnShowOtherRoleInfo, which stores the icon and sets the portrait.
            if (mFrend.mIcon == 0)//未加载时
            {
                //拉取对方信息
                GetOtherInfo_Req oif = new GetOtherInfo_Req();
                oif.roleid = mFrend.mRole_Id;
                NetUtility.Send(oif);
            }
            else
            {
                if (Portrait)
                {
                    Portrait.SetPortrait(mFrend.mIcon, mFrend.mRole_Id, true);
                }
            }

            isLoadIcon = true;
        }
    }

    public void DrawRemark(string tRemark, RemarkTagType tTag, string notes)
    {
        // Writing the values back first lets Init, and any later redraw, leave mFrend and the
        // labels showing the same remark, tag and notes.
        mFrend.mRemark = tRemark;
        mFrend.mTag = tTag;
        mFrend.mNotes = notes;

        //备注
        if (!String.IsNullOrEmpty(tRemark))
        {
            ul_Remarks.text = string.Format(StringUtility.Localize(30030099, "备注：{0}"), tRemark);
        }
        else
        {
            ul_Remarks.text = StringUtility.Localize(50010006, "备注：无");
        }
        //标签
        CFG_RemarkTag tag = Singleton<ConfTagColor>.Instance.GetRemarkTag(tTag);
        if (tag != null)
        {
            // Config colours are stored as 0–255 and Color takes 0–1, e.g. (255, 128, 0) becomes
            // (1, about 0.502, 0); with no config entry the sprite keeps its previous colour.
            us_Tag.color = new Color(tag.m_R / 255.0f, tag.m_G / 255.0f, tag.m_B / 255.0f);
        }
        // The tag sprite is hidden only for RemarkTagType.NONE; every other tag shows, coloured or not.
        us_Tag.gameObject.SetActive(!(tTag == RemarkTagType.NONE));
        float Width = ul_Remarks.width;

        // Places the tag just right of the remark text: remark label x 10, width 120 and tag width
        // 30 give 10 + 120 + 20 = 150.
        us_Tag.transform.localPosition = new Vector3(ul_Remarks.transform.localPosition.x + Width + us_Tag.width * 2 / 3.0f, us_Tag.transform.localPosition.y, us_Tag.transform.localPosition.z);
        //玩家笔记
        if (!String.IsNullOrEmpty(notes))
        {
            ul_Notes.text = string.Format(StringUtility.Localize(50090029, "笔记：{0}"), notes);
            // The 15-character limit counts the localized prefix too, so the visible note text is
            // shorter than 15 characters before "..." is added.
            if (ul_Notes.text.Length> 15)
            {
                ul_Notes.text = ul_Notes.text.Substring(0,15) + "...";    
            }
        }
        else
        {
            ul_Notes.text = StringUtility.Localize(50090030, "笔记：无");
        }
    }

    /// <summary>
    /// 查看信息
    /// </summary>
    public void btnSee()
    {
        // The profile form opens before any data arrives; the wait block covers it until the
        // GetOtherInfo_Req reply is handled.
        UIMember_info member = UIFormManager.OpenForm<UIMember_info>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none, UIAnchorType.CENTER);
        if(member)
        member._Show(2);

        //拉取对方信息
        UIWaitBlock.ShowUI(StringUtility.Localize(20000125, "获取信息中..."));
        GetOtherInfo_Req oif = new GetOtherInfo_Req();
        oif.roleid = mFrend.mRole_Id;
        NetUtility.Send(oif, -1, 10);
    }

    /// <summary>
    /// 修改备注
    /// </summary>
    public void btnReviseRemark()
    {
        // UIMessageInput gets the current tag, remark and notes as starting values, and it calls
        // back on this object by the method name "OnRevise", so that name must not change.
        UIMessageInput.ShowInput(this.gameObject, "OnRevise", mFrend.mTag, mFrend.mRemark, mFrend.mNotes);
    }

    public void OnRevise(Remarks tRemark)
    {
        // mFrend is updated at once, but the labels are not redrawn here; the displayed text
        // changes only when DrawRemark runs again.
        mFrend.mRemark = tRemark.remarks;
        mFrend.mTag = (RemarkTagType)tRemark.tag_id;
        mFrend.mNotes = tRemark.game_notes;
        
        UIWaitBlock.ShowUI(StringUtility.Localize(20000129, "修改备注名..."));
        
        Remarks mRemarks = new Remarks();
        mRemarks.role_id = mFrend.mRole_Id;
        mRemarks.icon_id = mFrend.mIcon;
        mRemarks.remarks = tRemark.remarks;
        mRemarks.tag_id = tRemark.tag_id;
        mRemarks.game_notes = tRemark.game_notes;
        mRemarks.role_name = mFrend.mName;
        // Unlike OnDelete, the local record here also carries the icon id and role name taken from
        // mFrend.
        Singleton<FriendMgr>.Instance.AddLocalList(mRemarks);

        SetRemarks_Req re = new SetRemarks_Req();
        re.role_id = mFrend.mRole_Id;
        re.remarks = tRemark.remarks;
        re.tag_id = tRemark.tag_id;
        re.game_notes = tRemark.game_notes;
        NetUtility.Send(re);
    }

    /// <summary>
    /// 查看个人信息
    /// </summary>
    /// <param name="mrole"></param>
    public void OnShowOtherRoleInfo(GameProtocol.RoleInfo mrole)
    {
        if (mrole == null)
        {
            return;
        }

        // Replies for other roles reach every registered item, so each item keeps only the reply
        // whose roleid matches its own friend.
        if (mrole.roleid == mFrend.mRole_Id)
        {
            mFrend.mName = mrole.rolebaseinfo.name;
            mFrend.mIcon = mrole.rolebaseinfo.icon;
            if (Portrait)
            {
                Portrait.SetPortrait(mrole.rolebaseinfo.icon, mrole.rolebaseinfo.roleid, true);
            }
        }
    }

    public void ChanagePlayerRemark(GameProtocol.Remarks tRemarks)
    {
        if (tRemarks.role_id == mFrend.mRole_Id)
        {
            // The list is found by searching the scene rather than through the remarksList field,
            // and both the main list and the search result list get the new values.
            UIRemarks remark = FindObjectOfType<UIRemarks>();
            if (remark)
            {
                remark.UpdateItem(tRemarks.role_id, tRemarks.remarks, (RemarkTagType)tRemarks.tag_id, tRemarks.game_notes);
                remark.UpdateSearchFrendItem(tRemarks.role_id, tRemarks.remarks, (RemarkTagType)tRemarks.tag_id, tRemarks.game_notes);
            }
        }
    }

    /// <summary>
    /// 刷新标签管理
    /// </summary>
    public void OnUpdateTag()
    {
    }

    /// <summary>
    /// 删除备注
    /// </summary>
    public void btnDeletRemark()
    {
        UIMessageBox.ShowMessage(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(50090001, "是否删除备注？"), this.gameObject, "OnDelete");
    }

    public void OnDelete(UIMessageBox.Message msg)
    {
        if (msg.result == UIMessageBox.eResult.ok)
        {
            Remarks mRemarks = new Remarks();
            mRemarks.role_id = mFrend.mRole_Id;
            mRemarks.remarks = "";
            // Deleting sends tag 0 and empty strings, both to the local list and to the server;
            // this only happens after the player confirms with ok.
            mRemarks.tag_id = 0;
            mRemarks.game_notes = "";
            Singleton<FriendMgr>.Instance.AddLocalList(mRemarks);

            SetRemarks_Req re = new SetRemarks_Req();
            re.role_id = mFrend.mRole_Id;
            re.remarks = "";
            re.tag_id = 0;
            re.game_notes = "";
            NetUtility.Send(re);
        }
    }
}
