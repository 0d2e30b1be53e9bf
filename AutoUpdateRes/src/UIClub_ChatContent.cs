/*
 * Renders one club chat entry from a ChatMsg and handles its voice playback, member lookup and
 * long-press copy. ShowChatInCtrl picks a layout by message type: 1 is voice, 0 is text, 2 is a
 * time stamp and 3 is a notice. It then sizes the background sprites and the row's BoxCollider to
 * fit the content and sets the portrait. OnClickAudio either requests the voice bytes through
 * ClubProtocol or passes cached bytes to OnRecvAudioData, which decodes them and starts
 * crPlayChatAudio. Meanwhile crAnimateAudioPic shows the playing indicator for voice_len plus one
 * second and then calls PlayStop. mChatMsg is set by ShowChatInCtrl and read by the click, audio,
 * copy and comparison methods, so ShowChatInCtrl must run before any of them.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.IO;
using UnityEngine;
using GameProtocol;

/// Desc: 俱乐部聊天UI
public class UIClub_ChatContent : MonoBehaviour, IComparable<UIClub_ChatContent>
{
    public GameObject       Target;             // 当前聊天项的对象
    public ChatMsg          mChatMsg = null;    // 当前聊天信息

    // 文本类型
    public GameObject goTextPanel;
    public UISizer szNameAndContent;
    public UILabel mName;
    public UILabel mTxt;
    public UISprite picTxtBG;

    // 语音类型
    public UISprite picAudBG;
    public GameObject goAudioPanel;
    public UILabel txtAudioLen;
    public GameObject goNotPlaying;
    public GameObject goPlaying;
    public UISprite us_TimeBG;
    public UILabel ul_Time;

    public UITexture us_Head;
    public bool bAlignRight;

    public UIPortraitComponent Portrait;

    /// <summary>
    /// Set by btnCopyOn while a text entry is held down; TimeDown checks it before each half-second
    /// wait, and btnCopyOff or OnDrag clear it to cancel the copy.
    /// </summary>
    bool isStartCopy = false;
    #region 显示单个聊天条目
    // 根据数据，显示单条聊天项
    public void ShowChatInCtrl(ChatMsg cm)
    {
        
        // Stored before branching because the type checks below and every later click handler read
        // mChatMsg, not cm.
        mChatMsg = cm;
        // 姓名
        if (mName)
        {
            // A friend remark name wins over the name carried in the message; a null or empty
            // remark falls back to role_name.
            string replyName = FriendMgr.Instance.GetRemarkNameByPlayerID(cm.role_id);
            if (!string.IsNullOrEmpty(replyName))
            {
                mName.text = replyName;
            }
            else
            {
                mName.text = cm.role_name;
            }
        }
        #region 显示类型 : 语音
        // Type values other than 0 to 3 leave both panels as they were, and only the name and
        // portrait are updated.
        if (mChatMsg.type == 1)
        {
            // 如果是语音类型
            // 聊天文本区域隐藏
            goTextPanel.SetActive(false);
            // 语音播放器区域显示
            goAudioPanel.SetActive(true);
            // 刷新一下item内容所在的区域位置
            if (szNameAndContent)
            {
                szNameAndContent.Reposition();
            }

            // 设置语音播放器的相关内容

            // 播放器长度显示
            if (txtAudioLen)
            {
                txtAudioLen.text = string.Format("{0}\"", mChatMsg.voice_len);
            }

            // 计算语音播放器的背景面版的长度，根据相应的规则
            int nMaxTalkbgLen = (int)(mChatMsg.voice_len * 10);
            // The bubble grows by 10 units per second of voice, capped at 200. The int cast
            // truncates, so a 7.55 s clip adds 75, and any clip of 20 s or longer adds 200.
            if (nMaxTalkbgLen > 200)
            {
                nMaxTalkbgLen = 200;
            }

            // 设置语音时长文本
            Vector3 newPos = txtAudioLen.gameObject.transform.localPosition;
            // The duration label moves by the same amount the bubble grows: to the left for the
            // player's own messages and to the right for others.
            if (AvatarUtility.IsSelf(cm.role_id))
            {

                // 说话的类容右对齐
                newPos.x -= nMaxTalkbgLen;
            }
            else
            {
                // 说话的内容左对齐
                newPos.x += nMaxTalkbgLen;
            }
            txtAudioLen.gameObject.transform.localPosition = newPos;

            // 设置语音播放器的背景长度
            if (picAudBG)
            {
                // The growth is added to the sprite's current width, so its prefab width is the
                // size shown for a zero-length clip.
                picAudBG.width += nMaxTalkbgLen;

            }

            // 语音聊天文字改变颜色
            RoleInfoInClub curMemData = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, cm.role_id);
            // Only founders and managers get the recoloured label and bubble; other members, and
            // senders with no club record (null), keep the prefab colours.
            if (curMemData != null)
            {
                //管理员和创建者说话的文字 白色
                if (curMemData.character == MemberCharacter.CLUB_FOUNDER || curMemData.character == MemberCharacter.CLUB_MANAGER)
                {
                    txtAudioLen.color = Color.white;
                    picAudBG.color = new Color(246f/255f,78f/255f,78f/255f,1);
                }
            }

            // 设置语音播放器碰撞区域大小
            BoxCollider boxColList = goAudioPanel.GetComponent<BoxCollider>();
            // The audio panel's collider takes the bubble's full width. Its centre then shifts
            // half that width toward the side the bubble grows, e.g. a 151-wide bubble moves it by
            // 75 (integer division).
            Vector3 newSize = boxColList.size;
            newSize.x = picAudBG.width;
            boxColList.size = newSize;
            // 设置播放器碰撞区域的中心点
            Vector3 newCenter = boxColList.center;
            if (AvatarUtility.IsSelf(cm.role_id))
            {

                newCenter.x -= picAudBG.width / 2;
            }
            else
            {

                newCenter.x += picAudBG.width / 2;
            }
            boxColList.center = newCenter;

            // 默认语音播放器显示结果
            if (goNotPlaying)
            {
                // A fresh display always starts idle, with the playing indicator hidden and its
                // animation stopped.
                goNotPlaying.SetActive(true);
            }
            if (goPlaying)
            {
                goPlaying.SetActive(false);
                goPlaying.GetComponent<Animation>().Stop();
            }
            //--------------------------------------语音聊天碰撞
            BoxCollider boxCol = gameObject.GetComponent<BoxCollider>();
            if (boxCol)
            {
                Vector3 boxsize = boxCol.size;
                // The row collider covers the screen width minus the head and bubble widths,
                // offset past both toward the speaker side. Example: screen 1080, head 100, bubble
                // 200 gives size 780 and a shift of 390 + 100 + 200 = 690.
                boxsize.x = Screen.width - us_Head.width - picAudBG.width;
                boxCol.size = boxsize;
                Vector3 boxPos = boxCol.center;
                if (AvatarUtility.IsSelf(cm.role_id))
                {

                    boxPos.x -= boxsize.x / 2 + us_Head.width + picAudBG.width;
                }
                else
                {

                    boxPos.x += boxsize.x / 2 + us_Head.width + picAudBG.width;
                }
                boxCol.center = boxPos;
            }

        }
        #endregion
        #region 显示类型 : 文本
        else if (mChatMsg.type == 0)
        {
            // 如果是文本聊天类型
            // 聊天文本区域显示
            goTextPanel.SetActive(true);

            // 语音播放器区域隐藏
            goAudioPanel.SetActive(false);

            // 可以了
            if (szNameAndContent)
            {
                szNameAndContent.Reposition();
            }
            // 聊天内容
            if (mTxt && picTxtBG)
            {
				
                // Text is assigned before the width check below, so the check sees the label's
                // width after the new text.
                mTxt.text = mChatMsg.Text;

                // 文本聊天改变颜色
                RoleInfoInClub curMemData = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, cm.role_id);
                if (curMemData != null)
                {
                    //管理员和创建者说话的文字 白色
                    if (curMemData.character == MemberCharacter.CLUB_FOUNDER || curMemData.character == MemberCharacter.CLUB_MANAGER)
                    {
                        mTxt.color = Color.white;
                        picTxtBG.color = new Color(246f/255f,78f/255f,78f/255f,1);
                    }
                }

                // 设置文本内容
                if (mTxt.width >= 400)
                {
                    mTxt.overflowMethod = UILabel.Overflow.ResizeHeight;
                    mTxt.width = 400;
                }
                else
                {
                    mTxt.overflowMethod = UILabel.Overflow.ResizeFreely;
                }
                mTxt.ProcessText();
                // The bubble pads the processed label by 60 across and 30 down, e.g. a 300x40
                // label gives a 360x70 background.
                picTxtBG.width = mTxt.width + 60;
                picTxtBG.height = mTxt.height + 30;
                mTxt.pivot = UIWidget.Pivot.Left;
        
                // 调整文本内容的碰撞盒尺寸
                BoxCollider boxCol = gameObject.GetComponent<BoxCollider>();
                if (boxCol)
                {
                    Vector3 boxsize = boxCol.size;
                    boxsize.x = Screen.width - us_Head.width;
                    // The collider height is the taller of bubble and head plus 10, e.g. bubble 70
                    // and head 100 give 110. Its width and offset follow the voice case but
                    // without the bubble term.
                    boxsize.y = Mathf.Max(picTxtBG.height, us_Head.height) + 10;
                    boxCol.size = boxsize;
                    Vector3 boxPos = boxCol.center;
                    if (AvatarUtility.IsSelf(cm.role_id))
                    {

                        boxPos.x -= boxsize.x / 2 + us_Head.width;
                    }
                    else
                    {

                        boxPos.x += boxsize.x / 2 + us_Head.width;
                    }
                    boxCol.center = boxPos;
                }

            }
        }
        #endregion
        #region 聊天时间显示
        else if (mChatMsg.type == 2)
        {
            // Both the message time and the current server time are converted from 32-bit time
            // values, so the comparison below uses the same calendar basis.
            DateTime time = Singleton<ServerTime>.Instance.GetDateTimeByTime32(mChatMsg.time);
            DateTime curTime = Singleton<ServerTime>.Instance.GetDateTimeByTime32(Singleton<ServerTime>.Instance.CurServerTime);


            string str_Ltime = string.Empty;
            // A non-positive time gives an empty label. Otherwise the same day shows hour and
            // minute, the day before shows the yesterday format, other dates this year add month
            // and day, and earlier years add the year.
            if (mChatMsg.time <= 0) str_Ltime = string.Empty;
            else if (time.Year == curTime.Year)
            {
                if (time.Month == curTime.Month)
                {
                    if (time.Day == curTime.Day)
                    {
                        str_Ltime = string.Format(StringUtility.Localize(30030088, "{0:HH:mm}"), time);
                    }
                    else if (time.Day + 1 == curTime.Day)
                    {
                        // The yesterday test compares day numbers within the same month only, so
                        // the last day of the previous month gets the month-day format.
                        str_Ltime = string.Format(StringUtility.Localize(30030091, "昨天{0:HH:mm}"), time);
                    }
                    else
                    {
                        str_Ltime = string.Format(StringUtility.Localize(30030089, "{0:MM月dd日 HH:mm}"), time);
                    }
                }
                else
                {
                    str_Ltime = string.Format(StringUtility.Localize(30030089, "{0:MM月dd日 HH:mm}"), time);
                }
            }
            else
            {
                str_Ltime = string.Format(StringUtility.Localize(30030090, "{0:yyyy年MM月dd日 HH:mm}"), time);
            }

            if (ul_Time && us_TimeBG)
            {
                ul_Time.text = str_Ltime;
                // The stamp wraps at 530 wide, and its background pads the label by 30 across and
                // 20 down.
                if (ul_Time.width >= 530)
                {
                    ul_Time.overflowMethod = UILabel.Overflow.ResizeHeight;
                    ul_Time.width = 530;
                }
                else
                {
                    ul_Time.overflowMethod = UILabel.Overflow.ResizeFreely;
                }
                ul_Time.ProcessText();
                us_TimeBG.width = ul_Time.width + 30;
                us_TimeBG.height = ul_Time.height + 20;

                // 调整文本内容的碰撞盒尺寸
                BoxCollider boxCol = gameObject.GetComponent<BoxCollider>();
                if (boxCol)
                {
                    Vector3 boxsize = boxCol.size;
                    // Only the collider height follows the background (plus 10); its width and
                    // centre keep their prefab values.
                    boxsize.y = us_TimeBG.height + 10;
                    boxCol.size = boxsize;
                }
            }
        }
        #endregion

        #region  历史或通知
        else if (mChatMsg.type == 3)
        {
            if (ul_Time && us_TimeBG)
            {
                // Notice rows reuse the time label and background to show msg, with the same 530
                // wrap, padding and collider height as time stamps.
                ul_Time.text = mChatMsg.msg;
                if (ul_Time.width >= 530)
                {
                    ul_Time.overflowMethod = UILabel.Overflow.ResizeHeight;
                    ul_Time.width = 530;
                }
                else
                {
                    ul_Time.overflowMethod = UILabel.Overflow.ResizeFreely;
                }
                ul_Time.ProcessText();
                us_TimeBG.width = ul_Time.width + 30;
                us_TimeBG.height = ul_Time.height + 20;

                // 调整文本内容的碰撞盒尺寸
                BoxCollider boxCol = gameObject.GetComponent<BoxCollider>();
                if (boxCol)
                {
                    Vector3 boxsize = boxCol.size;
                    boxsize.y = us_TimeBG.height + 10;
                    boxCol.size = boxsize;
                }
            }
        }
        #endregion

        ///Part1:当自己的头像被换掉后 需要进行刷新
        #region 修改头像
        int nHead = 0;
        // The current club record's icon_id is preferred, so an avatar change shows on old
        // messages too. Senders without a record fall back to the head stored in the message.
        if (ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, mChatMsg.role_id) != null)
        {
            nHead = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, mChatMsg.role_id).icon_id;
        }
        else
        {
            nHead = mChatMsg.head;
        }

        if (Portrait)
            Portrait.SetPortrait(nHead, mChatMsg.role_id, true);
        #endregion
    }
    #endregion

    #region 聊天界面 Button

    public void ClearListener()
    {
    }
    // 点击查看用户信息
    public void btnMemberInfo()
    {
        // Members no longer in the selected club are ignored. Otherwise the record is stored in
        // ClubUtility.SelectClubRoleInfo before the member form opens.
        if (ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, mChatMsg.role_id) == null)
        {
            return;
        }
        ClubUtility.SelectClubRoleInfo = ClubManager.Instance.GetClubMember(ClubUtility.SelectClubID, mChatMsg.role_id);
        UIMember_info form = UIFormManager.OpenForm<UIMember_info>(UILayerType.LATER_UP, UIForm.ShowHideDirection.right_in, UIForm.ShowHideDirection.none);
        if (form)
        {
			form._Show(1);
        }
    }

    public void OnClickAudio()
    {
        // 没有联网
        if (mChatMsg.voice_id == 0)
        {
            // A zero voice_id leaves nothing to request or play, so the click does nothing.
            return;
        }
        // 停止播放声音
        if (goPlaying.GetComponent<Animation>().isPlaying)
        {
            // Clicking an entry that is already animating works as a stop toggle. It restores the
            // idle icon, stops the shared AudioUI1 source and both coroutines, then returns
            // without replaying.
            if (goNotPlaying)
            {
                goNotPlaying.SetActive(true);
            }
            if (goPlaying)
            {
                goPlaying.SetActive(false);
                goPlaying.GetComponent<Animation>().Stop();
            }
            PubAudioPlayer.GetCurrent().AudioUI1.Stop();
            StopCoroutine("crAnimateAudioPic");
            StopCoroutine("crPlayChatAudio");
            return;
        }
        //停止其他语音播放
        UIClub_Chat clubChat = FindObjectOfType<UIClub_Chat>();
        // Other audio in the chat window is stopped before this entry starts.
        if (clubChat)
        {
            clubChat.stopAudio();
        }
        // 开始播放声音
        // 判断消息的数据是否存在，如果消息数据不存在，则开始获取数据
        if (mChatMsg.voice == null)
        {
            // 从网络消息获取
            ClubProtocol.SendGetVoiceInCLub(ClubUtility.SelectClubID, mChatMsg.voice_id);
        }
        else
        {
            // 直接播放
            OnRecvAudioData(mChatMsg);
        }

        // 播放声音动画
        StopCoroutine("crAnimateAudioPic");
        // The indicator runs for voice_len plus one second, whether the bytes play now or are
        // still being requested. Starting the coroutine by name is what lets the string-based
        // StopCoroutine calls cancel it.
        StartCoroutine("crAnimateAudioPic", mChatMsg.voice_len + 1.0f);
    }
    #endregion

    #region 播放个性语音
    // 播放个性语音
    // 在播放的地方调用试听的音频，要求不能短于留言中语音时间长度
    IEnumerator crAnimateAudioPic(float duration)
    {
        // 开始播放语音
        if (goNotPlaying)
            goNotPlaying.SetActive(false);
        if (goPlaying)
        {
            goPlaying.SetActive(true);
            goPlaying.GetComponent<Animation>().Play();
        }
        // After the wait, PlayStop restores the icons and stops the shared player even if the
        // sound already ended.
        yield return new WaitForSeconds(duration);

        // 播放语音结束
        PlayStop();
    }

    // 停止播放
    // 要求在其他界面隐藏的位置，例如关闭界面这个方法，停止语音播放动画的效果
    public void PlayStop()
    {
        if (goPlaying)
        {
            if (goPlaying.GetComponent<Animation>().isPlaying)
            {
                if (goNotPlaying)
                {
                    goNotPlaying.SetActive(true);
                }
                goPlaying.SetActive(false);
                goPlaying.GetComponent<Animation>().Stop();
            }
            // AudioUI1 is stopped whenever goPlaying exists, even if this entry was idle, so
            // calling PlayStop on any entry halts the shared source.
            PubAudioPlayer.GetCurrent().AudioUI1.Stop();
        }
    }
	#endregion
    #region 语音数据接收
    // 语音数据
    public void OnRecvAudioData(ChatMsg res)
    {
        // Messages without voice bytes are ignored.
        if (res.voice == null)
        {
            return;
        }
        // 转为音频数据
        float[] data;
        // The compressed bytes decode to float samples. On failure nothing plays and no message is
        // shown.
        bool isOk = ChatAudioRecordCompress.DecompressAudioRaw(new MemoryStream(res.voice), out data);
        if (isOk)
        {
            // 播放得到的音频数据
            StopCoroutine("crPlayChatAudio");
            // The clip is mono at ChatDef.AUDIO_SAMPLE_FREQ and is not streamed. Its length is
            // data.Length samples, so it lasts data.Length divided by the frequency, in seconds.
            AudioClip audc = AudioClip.Create("Recv", data.Length, 1, ChatDef.AUDIO_SAMPLE_FREQ, false, false);
            audc.SetData(data, 0);
            StartCoroutine("crPlayChatAudio", audc);
        }
    }

    // 播放聊天频道的个性语音，开始播放
    IEnumerator crPlayChatAudio(AudioClip aud)
    {
        // 播放语音
        if (PubAudioPlayer.GetCurrent())
        {
            // Music volume is set to 1 both before the clip and after the wait.
            PubAudioPlayer.GetCurrent().SetMusicVolume(1.0f);
        }

        // 播放语音
        PubAudioPlayer.PlayRoleTalk(aud, false, false);

        // 等待播放完成
        yield return new WaitForSeconds(aud.length + 1.0f);

        if (PubAudioPlayer.GetCurrent())
        {
            PubAudioPlayer.GetCurrent().SetMusicVolume(1.0f);

        }
    }
    #endregion

    #region 排序
    // 实现排序
    public int CompareTo(UIClub_ChatContent obj)
    {
        // Entries sort ascending by sort_time, so earlier messages come first. Equal times return
        // 0, so an unstable sort may swap them.
        int nret = 0;
        if (mChatMsg.sort_time == obj.mChatMsg.sort_time)
        {
            nret = 0;
        }
        else if (mChatMsg.sort_time > obj.mChatMsg.sort_time)
        {
            nret = 1;
        }
        else
        {
            nret = -1;
        }
        return nret;
    }
    #endregion

    public void btnCopyOn()
    {
        // Only text entries (type 0) start the copy timer.
        if (mChatMsg.type == 0)
        {
            isStartCopy = true;
            StartCoroutine(TimeDown());
        }
    }
    public void btnCopyOff()
    {
        isStartCopy = false;
    }
    void OnDrag(Vector2 delta)
    {
        isStartCopy = false;
    }
    IEnumerator TimeDown()
    {
        // time is an int of half-second ticks compared with 1.5, so the loop ends after two ticks
        // (0, 1, then 2), about one second of holding.
        int time = 0;
        while (time < 1.5f)
        {
            // The flag is only checked before each wait, not after the last one.
            if (!isStartCopy)
                yield break;
            yield return new WaitForSeconds(0.5f);
            time++;
        }

        // Whenever the loop ends without a cancel, the text goes into the static
        // UIClub_Chat.CopyContent, the chat window's copy button is shown, and the flag is
        // cleared.
        if (time >= 1.5f)
        {
            UIClub_Chat.CopyContent = mChatMsg.Text;
            Debug.Log("Copy文本： " + mChatMsg.Text);
            UIClub_Chat uiChat = GameObject.FindObjectOfType<UIClub_Chat>();
            if (uiChat)
            {
                uiChat.goCopy.SetActive(true);
            }
            btnCopyOff();
        }
        yield return 0;
    }
#pragma warning restore 1591
}
