/*
 * Renders one club notice as a list row. init keeps the ClubNoticeMsg and shows the invite panel
 * or the system panel depending on the type. It builds the body text from localized templates,
 * filling them with the message's club name, result and extinfo, and formats the send time against
 * the current server time. BtnFind later uses the kept message's club_id to request that club's
 * details and open the club search page, so init must run before it.
 */
using UnityEngine;
using System;
using GameProtocol;
using CfgDef;

public class UIMe_NewsItem : MonoBehaviour
{
    public int NewsType;
    public GameObject ob_NewsNot;
    public UILabel lb_NewsHead;
    public UILabel lb_NewsContent;
    public UILabel lb_Ext;

    public GameObject goSystemPro;
    public GameObject goOtherPro;
    public UILabel ul_ClubName;
    public UILabel ul_MsgTime;
    
    public UIPortraitComponent Portrait;

    /// <summary>
    /// Message from the last init call; BtnFind reads its club_id.
    /// </summary>
    private ClubNoticeMsg mMsg;

    public void init( ClubNoticeMsg msg, bool is_NewsNot )
    {
        mMsg = msg;

        ob_NewsNot.SetActive( is_NewsNot );
        // The header defaults to the system title; only CNT_CLUB_SHARE replaces it below.
        lb_NewsHead.text = StringUtility.Localize(40010010, "系统通知");

        // Both panels are turned off first so that exactly one of them ends up visible: the invite
        // panel for CNT_CLUB_SHARE, the system panel for every other type.
        goOtherPro.SetActive(false);
        goSystemPro.SetActive(false);

        if (msg.type == ClubNoticeType.CNT_CLUB_SHARE)
        {
            goOtherPro.SetActive(true);
        }
        else
        {
            goSystemPro.SetActive(true);
        }


        // Stays empty for CNT_CLUB_SHARE and for any type without a case, so the content label is
        // cleared for those rows.
        string strText = string.Empty;
        switch( msg.type )
        {
            case ClubNoticeType.CNT_APPLY_CLUB_RESULT:
                // For CNT_APPLY_CLUB_RESULT, result 0 means rejected, 1 means accepted, and any other value
                // means the club is full.
                if (msg.result == 0)
                {
                    strText = string.Format(StringUtility.Localize(40010011, "“{0}”管理员拒绝您的加入请求。"), msg.club_name);

                    if (string.IsNullOrEmpty(msg.extinfo))
                    {
                        // An empty extinfo is replaced on the message object itself with a
                        // localized placeholder, so the caller's ClubNoticeMsg sees the change
                        // too.
                        msg.extinfo = StringUtility.Localize(20000290, "无");
                    }
                    lb_Ext.text = StringUtility.Localize(30030149, "附加信息：") + msg.extinfo;
                }
                else if (msg.result == 1)
                {
                    strText = string.Format(StringUtility.Localize(40010012, "“{0}”管理员已同意你的加入请求。"), msg.club_name);
                }
                else
                {
                    strText = string.Format(StringUtility.Localize(40010019, "“{0}”俱乐部成员已满！"), msg.club_name);
                }
                break;
            case ClubNoticeType.CNT_KICKED:
                strText = string.Format(StringUtility.Localize(40010013, "您已被“{0}”管理员移出该俱乐部。"), msg.club_name);
                break;
            case ClubNoticeType.CNT_CHARACTER_CHANGER:
                // For CNT_CHARACTER_CHANGER, result 1 means demoted to member and any other value means
                // promoted to admin.
                if (msg.result == 1)
                {
                    strText = string.Format(StringUtility.Localize(40010014, "“{0}”创始人已将您降为普通成员。"), msg.club_name);
                }
                else
                {
                    strText = string.Format(StringUtility.Localize(40010015, "“{0}”创始人已将您升为管理员。"), msg.club_name);
                }
                break;
            case ClubNoticeType.CNT_CLUB_CLOSE:
                strText = string.Format(StringUtility.Localize(40010016, "“{0}”创始人解散了该俱乐部。"), msg.club_name);
                break;
            case ClubNoticeType.CNT_PRESENT:
                // extinfo and result fill the second and third placeholders; result is written as
                // a plain integer.
                strText = string.Format(StringUtility.Localize(30030147, "“{0}”俱乐部的{1}，赠送给您{2}金币。"), msg.club_name, msg.extinfo, msg.result);
                break;
            case ClubNoticeType.CNT_CLUB_SHARE:
                // Invites show no body text: the header carries extinfo, the club name goes to its
                // own label, and result is passed to the portrait component when one is assigned.
                lb_NewsHead.text = string.Format(StringUtility.Localize(30030148, "{0}邀请您加入俱乐部"), msg.extinfo);
                ul_ClubName.text = msg.club_name;
                if (Portrait)
                {
                    Portrait.SetPortrait( msg.result, 0, true );
                }
                break;
            case ClubNoticeType.CNT_MODIFY_CLUB_ROLE_ACHIEVEMENT:
                strText=string.Format(StringUtility.Localize(30040070, "“{0}”俱乐部创始人修正了您的俱乐部成就点数{1}，剩余{2}"),msg.club_name,msg.extinfo,msg.result);
                break;
            case ClubNoticeType.CNT_OTHER_NOTICE:
                // The server-supplied notification text is shown as is, with no localized
                // template.
                strText = msg.notification;
                break;
            case ClubNoticeType.CNT_GAIN_FUND:
                strText = string.Format(StringUtility.Localize(30030200, "“{0}”俱乐部向你发放了{1}基金"), msg.club_name, msg.result);
                break;
            case ClubNoticeType.CNT_LIFT_THE_BAN:
                strText = string.Format(StringUtility.Localize(30030206, "您创建的俱乐部{0}已经解封，谢谢您的支持。"), msg.club_name);
                break;
            case ClubNoticeType.CNT_CLUB_BAN_FOREVER:
                strText = string.Format(StringUtility.Localize(30030207, "您创建的俱乐部: {0}，已永久封号。"), msg.club_name);
                break;
            case ClubNoticeType.CNT_CLUB_BAN_EXPIRE:
                // In this case result holds a time value, converted through ServerTime like the
                // send time below; D2 pads hour and minute, so 9 hours 5 minutes shows as 09:05.
                DateTime releaseTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(msg.result);
                strText = string.Format(StringUtility.Localize(30030208, "您创建的俱乐部: {0}，已被封号。解封时间:{1}年{2}月{3}日 {4:D2}:{5:D2}"),
                                        msg.club_name,
                                        releaseTime.Year,
                                        releaseTime.Month,
                                        releaseTime.Day,
                                        releaseTime.Hour,
                                        releaseTime.Minute );
                break;
            case ClubNoticeType.CNT_CLUB_CLOSE_GM:
                strText = string.Format(StringUtility.Localize(30030211, "俱乐部: {0}，已被解散。"), msg.club_name);
                break;
            default:
                break;
        }

        lb_NewsContent.text = strText;

        // The extra-info label is shown only for rejected join requests, the one case that filled
        // it above.
        if (msg.type == ClubNoticeType.CNT_APPLY_CLUB_RESULT && msg.result == 0)
        {
            //通知预留的空间，拒绝理由显示
            lb_Ext.gameObject.SetActive(true);
        }
        else
        {
            //驳回理由隐藏
            lb_Ext.gameObject.SetActive(false);

            // 驳回理由隐藏的话，调整通知文本位置
            Vector3 mChange = lb_NewsContent.gameObject.transform.localPosition;
            // The shift is relative to the label's current local position, not an absolute
            // placement.
            mChange.y -= 20;
            lb_NewsContent.gameObject.transform.localPosition = mChange;
        }

        string timestr = string.Empty;
        // A time of zero or less leaves the time label empty. Sent today shows hours and minutes.
        // Sent the previous day of the same month shows the yesterday string. Sent on the 31st and
        // read on the 1st of the next month falls to the month/day branch because the months
        // differ. A different year shows year, month and day.
        if (msg.time > 0)
        {
            DateTime sendTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(msg.time);
            DateTime curTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(Singleton<ServerTime>.Instance.CurServerTime);
            if (sendTime.Year == curTime.Year)
            {
                if (sendTime.Month == curTime.Month)
                {
                    if (sendTime.Day == curTime.Day)
                    {
                        timestr = String.Format(StringUtility.Localize(30030088, "{0:HH:mm}"), sendTime);
                    }
                    else if (sendTime.Day + 1 == curTime.Day)
                    {
                        timestr = String.Format(StringUtility.Localize(30030091, "昨天"), new object[0]);
                    }
                    else
                    {
                        timestr = String.Format(StringUtility.Localize(30030089, "{0:MM月dd日}"), sendTime);
                    }
                }
                else
                {
                    timestr = String.Format(StringUtility.Localize(30030089, "{0:MM月dd日}"), sendTime);
                }
            }
            else
            {
                timestr = String.Format(StringUtility.Localize(30030090, "{0:yyyy年MM月dd日}"), sendTime);
            }
        }
        else
        {
            timestr = string.Empty;
        }

        // ul_MsgTime is optional; rows without it simply skip the time.
        if (ul_MsgTime)
        {
            ul_MsgTime.text = timestr;
        }
    }

    public void BtnFind()
    {
        // The request uses the kept message's club_id and is sent before the club form opens.
        GetClubInfo_Req getClubInfoReq = new GetClubInfo_Req();
        getClubInfoReq.club_id = mMsg.club_id;
        NetUtility.Send<GetClubInfo_Req>(getClubInfoReq, -1, 10, string.Empty);

        // UIClub is opened and switched to its search page, and then the first UIClub_SearchInfo
        // found in the scene is initialised with 2; if either lookup returns null, that step is
        // skipped.
        UIClub clubUI = UIFormManager.OpenForm<UIClub>(UILayerType.LATER_UP,
                                                        UIForm.ShowHideDirection.none,
                                                        UIForm.ShowHideDirection.none,
                                                        UIAnchorType.CENTER,
                                                        true,
                                                        null,
                                                        true,
                                                        null);


        if (clubUI)
        {
            clubUI._ReShowClubUI(UITypeEnum.Club_Search);
        }

        UIClub_SearchInfo mClubInfo = GameObject.FindObjectOfType<UIClub_SearchInfo>();
        if (mClubInfo)
        {
            mClubInfo.init(2);
        }
    }
}
