/*
 * Keeps the client-side state of the player's clubs and turns server replies and broadcasts into
 * changes to that state and to the open UI. One instance, made by CreateClubManager, holds
 * dictionaries keyed by club ID for base info, members, honor entries, join applications, badge
 * counters, running games, notice switches, chat marker times and fund logs. AddClub creates a
 * club's per-club entries and DelClub and ClearAllClubData remove them, so the On... handlers can
 * look clubs up by ID afterwards. Most handlers update these maps first, then notify registered
 * Listener and ItemListener panels or find UI forms directly. Notice switches are saved to a text
 * file, and system chat lines go through ChatManager with a sound gated by the global tip setting
 * and the per-club switch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class ClubManager
{
    public const long SPACE_TIME = 50000000;

    public UITypeEnum OldClubType;
    public UITypeEnum CurClubType;
    public int CanCreateClubNum = 0;
    /// <summary>
    /// When set, the next OnGetClubList reply clears this flag, opens or reshows the lobby on its
    /// club tab and resets the selected club; OnExitClubRes sets it before asking for the list.
    /// </summary>
    public bool isSwitchUI_GetClubList;
    /// <summary>
    /// When set, the next OnGetClubList reply first wipes all stored club data and the club list
    /// panel and rereads the notice switches from disk, then clears the flag.
    /// </summary>
    public bool isLoginIn_GetClubList;
    /// <summary>
    /// Checked by AddApplyer: only when true does a result message close the matching club task and
    /// drop the pending application it answers.
    /// </summary>
    public bool isAlreadyGetClubData;

    /// <summary>
    /// 从俱乐部中被ban掉跳转到大厅并刷新大厅俱乐部
    /// </summary>
    public bool isGotoLobbyAndRush = false;

    /// <summary>
    /// 请求与服务器断连,重登时的状态
    /// </summary>
    public bool isReLogin_Apply = false;

    /// <summary>
    /// 俱乐部中开牌局，等待创建成功
    /// </summary>
    public bool isClubCreateGame = false;

    public long s_nLastRefeash;
    public int m_InClubGamesUIType;

    /// <summary>
    /// Set only by CreateClubManager; it stays null until that runs, and the handlers below that go
    /// through Instance need it set.
    /// </summary>
    public static ClubManager Instance
    {
        get;
        private set;
    }

    /// <summary>
    /// Creates the instance once; later calls keep the existing one and all its data.
    /// </summary>
    public static void CreateClubManager()
    {
        if (Instance == null)
            Instance = new ClubManager();
    }

#region 俱乐部 数据管理

    /// <summary>
    /// 手机俱乐部数据，牌桌列表
    /// </summary>
    Dictionary<int, GameProtocol.ClubBaseInfo> ClubList = new Dictionary<int, GameProtocol.ClubBaseInfo>();
    /// <summary>
    /// Returns the live dictionary, so changes a caller makes change the stored clubs.
    /// </summary>
    public Dictionary<int, GameProtocol.ClubBaseInfo> GetClubList()
    {
        return ClubList;
    }

    /// <summary>
    /// 俱乐部成员在线列表
    /// </summary>
    Dictionary<int, Dictionary<int, GameProtocol.RoleInfoInClub>> ClubMemberLists = new Dictionary<int, Dictionary<int, GameProtocol.RoleInfoInClub>>();

    //////////////////////////////////////////////////////////////////////////
    //个人成就点列表
    /// <summary>
    /// 俱乐部成就成员信息
    /// </summary>
    public List<CfgDef.ClubHonorInfo> ClubMemHonorList = new List<CfgDef.ClubHonorInfo>();

    /// <summary>
    /// 成员荣耀列表
    /// </summary>
    Dictionary<int, Dictionary<int, GameProtocol.ClubAchievementInfo>> ClubMemberHonorLists = new Dictionary<int, Dictionary<int, GameProtocol.ClubAchievementInfo>>();

    //////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// 申请信息列表
    /// </summary>
    Dictionary<int, List<ApplyerInfo>> ApplyerInfoLists = new Dictionary<int, List<ApplyerInfo>>();

    /// <summary>
    /// 初始化数据：各俱乐部的消息数
    /// </summary>
    public Dictionary<int, NewsMsg> ClubNewsList = new Dictionary<int, NewsMsg>();

    /// <summary>
    /// 正在进行的牌局(包括cash和personality)
    /// </summary>
    public Dictionary<int, Dictionary<int, CfgDef.Club_GamesInfo>> DiscoverRunLists = new Dictionary<int, Dictionary<int, CfgDef.Club_GamesInfo>>();

    /// <summary>
    /// Club消息提示开关
    /// </summary>
    public Dictionary<int, int> Club_MsgSwitch = new Dictionary<int, int>();

    //俱乐部基金操作日志记录
    private Dictionary<int, List<GameProtocol.FundEventLog>> dicClubFunOperLog = new Dictionary<int, List<GameProtocol.FundEventLog>>();

    #endregion

    #region 定制与服务器交互所用数据的增删改查
    /// <summary>
    /// 获取牌局列表
    /// </summary>
    /// <param name="club_id"></param>
    /// <returns></returns>
    public Dictionary<int, CfgDef.Club_GamesInfo> GetDiscoverRunList(int club_id)
    {
        Dictionary<int, CfgDef.Club_GamesInfo> discover = null;
        // TryGetValue leaves discover null for a club that AddClub or AddDiscoverRunList has not
        // registered.
        DiscoverRunLists.TryGetValue(club_id, out discover);
        return discover;
    }

    /// <summary>
    /// 获取俱乐部现在进行的牌局总数量
    /// </summary>
    /// <param name="club_id"></param>
    /// <returns></returns>
    public int GetGetDiscoverRunNum(int club_id)
    {
        // A club with no games map counts as 0 games.
        int iCount = 0;
        if (GetDiscoverRunList(club_id) != null)
            iCount = GetDiscoverRunList(club_id).Count;
        return iCount;
    }

    /// <summary>
    /// 获取俱乐部的新闻信息
    /// </summary>
    /// <returns></returns>
    public Dictionary<int, NewsMsg> GetClubNewsList()
    {
        return ClubNewsList;
    }

    public NewsMsg GetClubNews(int club_id)
    {
        // Null when the club has no counter entry, so callers check before changing chat_num or
        // Admin_num.
        NewsMsg msg = null;
        ClubNewsList.TryGetValue(club_id, out msg);
        return msg;
    }

    /// <summary>
    /// 增加一个俱乐部及相关信息
    /// </summary> 
    public void AddClub(GameProtocol.ClubBaseInfo ClubInfo)
    {
        // A club ID already present is left untouched, so this does not refresh its data;
        // UpdateClubData does that.
        if (!ClubList.ContainsKey(ClubInfo.club_id))
        {
            // 1.添加俱乐部
            ClubList.Add(ClubInfo.club_id, ClubInfo);
            // 2.添加俱乐部新闻信息
            NewsMsg newItem = new NewsMsg();
            // Both badge counters start at zero; OnApplyerInfo, ShowChatMsg and
            // OnPushClubChatHistory raise them later and DelApplyerInfo lowers Admin_num.
            newItem.chat_num = 0;
            newItem.Admin_num = 0;
            if (!ClubNewsList.ContainsKey(ClubInfo.club_id))
                ClubNewsList.Add(ClubInfo.club_id, newItem);
            // 3.读取聊天记录
            ChatManager.ChatMsgList msgList = new ChatManager.ChatMsgList();
            msgList.Club_ID = ClubInfo.club_id;
            // Loads the club's saved chat record before the list is handed to ChatManager, so
            // earlier messages are there when the club is opened.
            msgList.ReadChatRec();
            ChatManager.Instance().AddClubChatList(ClubInfo.club_id, msgList);
            // 5.添加设置开关
            if (!Club_MsgSwitch.ContainsKey(ClubInfo.club_id))
                Club_MsgSwitch.Add(ClubInfo.club_id, 1);
            // 6.添加俱乐部牌局信息列表(已加入的俱乐部),申请信息
            AddApplyerInfoList(ClubInfo.club_id);
            // The applications list and games map are made only here, so AddApplyer,
            // OnAddDiscoverRun and OnGetGameInClubRuningList ignore clubs that never went through
            // AddClub. The notice switch above defaults to 1 unless a saved value was read in
            // first, and the chat time below starts at 0, so the first ShowChatTime call for the
            // club inserts a marker.
            AddDiscoverRunList(ClubInfo.club_id);
            // 7.俱乐部聊天时间;
            if (!lastChatTimeList.ContainsKey(ClubInfo.club_id))
                lastChatTimeList.Add(ClubInfo.club_id, 0);
        }
    }

    /// <summary>
    /// 更新俱乐部数据
    /// </summary>
    public void UpdateClubData(GameProtocol.ClubBaseInfo ClubInfo)
    {
        // Replaces the stored object only for a known club; an unknown ID is ignored rather than
        // added.
        if (ClubList.ContainsKey(ClubInfo.club_id))
            ClubList[ClubInfo.club_id] = ClubInfo;
    }

    /// <summary>
    /// 获取当前俱乐部ID
    /// </summary>
    public GameProtocol.ClubBaseInfo GetCurClubInfo(int _id)
    {
        // Null when the ID is not stored.
        GameProtocol.ClubBaseInfo ClubInfo = null;
        ClubList.TryGetValue(_id, out ClubInfo);
        return ClubInfo;
    }

    /// <summary>
    /// 删除一个俱乐部
    /// </summary>
    public void DelClub(int _id)
    {
        // Removes the club, its counters, chat list, notice switch, chat time and applications; an
        // unknown ID does nothing.
        if (ClubList.ContainsKey(_id))
        {
            ClubList.Remove(_id);
            if (ClubNewsList.ContainsKey(_id))
                ClubNewsList.Remove(_id);
            ChatManager.Instance().RemoveClubChatList(_id);
            if (Club_MsgSwitch.ContainsKey(_id))
                Club_MsgSwitch.Remove(_id);
            if (lastChatTimeList.ContainsKey(_id))
                lastChatTimeList.Remove(_id);
            DelApplyerInfoList(_id);
        }
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearAllClubData()
    {
        ClubList.Clear();
        ClubNewsList.Clear();
        // Each chat list is cleaned before the ChatManager map is emptied, so every list drops its
        // messages as well as its map entry.
        foreach (var kvp in (ChatManager.Instance().GetClubChatLists()))
            kvp.Value.Clean_AllList();
        ChatManager.Instance().GetClubChatLists().Clear();
        Club_MsgSwitch.Clear();
        ApplyerInfoLists.Clear();
        lastChatTimeList.Clear();
        dicClubFunOperLog.Clear();

    }

    /// <summary>
    /// Empties only the fund logs and leaves every other club map in place.
    /// </summary>
    public void CleanLogDate()
    {
        dicClubFunOperLog.Clear();
    }
    /// <summary>
    /// 获取包含特定游戏类型的俱乐部数据（查看自己是否可以在俱乐部中创建牌局，需满足以下条件之一）
    ///1.自己是创始人
    ///2.自己是管理员
    ///3.是否允许仅本人创建牌局（0允许，1不允许）
    /// </summary>
    public List<GameProtocol.ClubBaseInfo> GetOwnSureCreateGames_ClubLst()
    {
        List<GameProtocol.ClubBaseInfo> lst = new List<GameProtocol.ClubBaseInfo>();
        // create_switch 0 opens game creation to every member; otherwise the player must be
        // founder by founder_id or a manager in the loaded member list.
        foreach (KeyValuePair<int, GameProtocol.ClubBaseInfo> item in ClubList)
        {
            if (item.Value.create_switch == 0//0允许，1不允许
                || item.Value.founder_id == AvatarUtility.GetPlayerID()
                || IsClubManager(item.Value.club_id, AvatarUtility.GetPlayerID()))
            {
                // Only the ban bits 2 and 4 leave a club out. Bit 0, which an unban keeps, does
                // not. Example: achi_switch 2 after a permanent ban gives 2 & 6 = 2, which is not
                // 0, so the club is skipped.
                if ((item.Value.achi_switch & 6) == 0)
                    lst.Add(item.Value);
            }
        }
        return lst;
    }
    #endregion

    #region 成员数据

    /// <summary>
    /// 俱乐部等级转换（服务器给的数据+300，为了显示第前端显示需要修改）
    /// </summary>
    /// <param name="oldLvl"></param>
    public int ClubLvlChange(int oldLvl)
    {
        // Example: 305 gives 5, while 300 and 301 both give 1; any value below 301 gives 1, so the
        // result is never below 1.
        int newLvl = 0;
        if (oldLvl < 301)
            newLvl = 1;
        else
            newLvl = oldLvl - 300;
        return newLvl;
    }

    /// <summary>
    /// 获取所有成员列表
    /// </summary>
    public Dictionary<int, Dictionary<int, GameProtocol.RoleInfoInClub>> GetClubMemberLists()
    {
        // Live map of club ID to that club's members keyed by role ID.
        return ClubMemberLists;
    }

    /// <summary>
    /// 获取指定ID的成员列表
    /// </summary>
    /// <param name="ClubID"></param>
    /// <returns></returns>
    public Dictionary<int, GameProtocol.RoleInfoInClub> GetClubMemberList(int ClubID)
    {
        // Null until a member list for the club has arrived through UpdateClubMemberListsData.
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = null;
        ClubMemberLists.TryGetValue(ClubID, out dic);
        return dic;
    }

    /// <summary>
    /// 获取俱乐部成员总数
    /// </summary>
    public int GetClubMemberNum(int clubId)
    {
        // Counts the loaded member list, 0 when none is loaded; ClubBaseInfo.num, used by
        // isClubMemNumFull, is a separate value.
        int num = 0;
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = null;
        ClubMemberLists.TryGetValue(clubId, out dic);
        if (dic != null)
            num = dic.Count;
        return num;
    }

    /// <summary>
    /// 获取指定ID的成员基本信息
    /// </summary>
    public GameProtocol.RoleInfoInClub GetClubMember(int club_id, int RoleId)
    {
        // Null when either the club's member list or the role is absent.
        GameProtocol.RoleInfoInClub _Info = null;
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = null;
        ClubMemberLists.TryGetValue(club_id, out dic);
        if (dic != null)
        {
            if (dic.ContainsKey(RoleId))
                _Info = dic[RoleId];
        }
        return _Info;
    }

    /// <summary>
    /// 增加新成员信息
    /// </summary>
    public void AddClubMember(int ClubID, GameProtocol.RoleInfoInClub rolrInfo)
    {
        // Does nothing until the club's member list exists; an existing role ID is overwritten, so
        // this also works as an update.
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = null;
        ClubMemberLists.TryGetValue(ClubID, out dic);
        if (dic != null)
        {
            if (!dic.ContainsKey(rolrInfo.role_id))
                dic.Add(rolrInfo.role_id, rolrInfo);
            else
                dic[rolrInfo.role_id] = rolrInfo;
        }
    }

    /// <summary>
    /// 更新成员信息
    /// </summary>
    public void UpdateMemberDataInClub(int club_id, GameProtocol.RoleInfoInClub RoleInfo)
    {
        // Unlike AddClubMember this never adds: a role not already in the list is ignored.
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = null;
        ClubMemberLists.TryGetValue(club_id, out dic);
        if (dic != null)
        {
            if (dic.ContainsKey(RoleInfo.role_id))
                dic[RoleInfo.role_id] = RoleInfo;
        }
    }

    /// <summary>
    /// 删除成员
    /// </summary>
    public void DelClubMember(int ClubID, int RoleId)
    {
        // A missing club or role is ignored.
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = null;
        ClubMemberLists.TryGetValue(ClubID, out dic);
        if (dic != null)
        {
            if (dic.ContainsKey(RoleId))
                dic.Remove(RoleId);
        }
    }

    /// <summary>
    /// 临时排序结构体
    /// </summary>
    public class tempdata
    {
        public int clubid;
        /// <summary>
        /// Holds the sort key built in OnGetClubList, where a more recent chat gives a smaller
        /// value.
        /// </summary>
        public long time;
    }

    /// <summary>
    /// Ascending by time; OnGetClubList sorts with it so the smallest key, the most recent
    /// activity, comes first.
    /// </summary>
    public int tempCompareTo(tempdata data, tempdata data1)
    {
        int iCompare = 0;
        if (data.time == data1.time)
            iCompare = 0;
        else if (data.time > data1.time)
            iCompare = 1;
        else
            iCompare = -1;
        return iCompare;
    }

    /// <summary>
    /// 当前俱乐部管理员个数
    /// </summary>
    /// <param name="club_id"></param>
    /// <returns></returns>
    public int GetCurClubManagerNum(int club_id)
    {
        // Counts only CLUB_MANAGER roles in the loaded member list; 0 when none is loaded.
        int num = 0;
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = GetClubMemberList(club_id);
        if (dic != null)
        {
            foreach (KeyValuePair<int, GameProtocol.RoleInfoInClub> item in dic)
            {
                if (item.Value.character == GameProtocol.MemberCharacter.CLUB_MANAGER)
                    num++;
            }
        }
        return num;
    }

    /// <summary>
    /// 是创始人
    /// </summary>
    /// <param name="club_id"></param>
    /// <param name="role_id"></param>
    /// <returns></returns>
    public bool IsClubFounder(int club_id, int role_id)
    {
        // False while the member list is not loaded, even for the real founder.
        bool isClubFounder = false;
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = GetClubMemberList(club_id);
        if (dic != null && dic.ContainsKey(role_id) && dic[role_id].character == GameProtocol.MemberCharacter.CLUB_FOUNDER)
            isClubFounder = true;
        return isClubFounder;
    }

    /// <summary>
    /// 是管理员
    /// </summary>
    /// <param name="club_id"></param>
    /// <param name="role_id"></param>
    /// <returns></returns>
    public bool IsClubManager(int club_id, int role_id)
    {
        // Reads the loaded character, so a promotion applied by OnAdvancementClubMemRes or
        // OnAdvancementClubMem counts at once.
        bool isClubManager = false;
        Dictionary<int, GameProtocol.RoleInfoInClub> dic = GetClubMemberList(club_id);
        if (dic != null && dic.ContainsKey(role_id) && dic[role_id].character == GameProtocol.MemberCharacter.CLUB_MANAGER)
            isClubManager = true;
        return isClubManager;
    }

    /// <summary>
    /// 是否满足开俱乐部局的权限（1.是创始人;2.是管理员;3.所有成员均有权限）
    /// </summary>
    /// <param name="club_id"></param>
    /// <param name="role_id"></param>
    /// <returns></returns>
    public bool IsHaveCreateGamePower(int club_id, int role_id)
    {
        // False for a club not in ClubList; otherwise being founder, being manager or a
        // create_switch of 0 is enough.
        bool isHavePower = false;
        GameProtocol.ClubBaseInfo club_info = GetCurClubInfo(club_id);
        if (club_info != null)
        {
            if (IsClubFounder(club_id, role_id) || IsClubManager(club_id, role_id) || (club_info.create_switch == 0))
                isHavePower = true;
        }
        return isHavePower;
    }

    #endregion

    #region 申请信息

    public void AddApplyerInfoList(int club_id)
    {
        // An existing list is kept with its entries, not replaced.
        if (!ApplyerInfoLists.ContainsKey(club_id))
        {
            List<ApplyerInfo> applyInfoList = new List<ApplyerInfo>();
            ApplyerInfoLists.Add(club_id, applyInfoList);
        }
    }
    public void DelApplyerInfoList(int club_id)
    {
        if (ApplyerInfoLists.ContainsKey(club_id))
            ApplyerInfoLists.Remove(club_id);
    }
    /// <summary>
    /// 获取申请信息
    /// </summary>
    /// <param name="club_id"></param>
    /// <returns></returns>
    public List<ApplyerInfo> GetApplyerInfoList(int club_id)
    {
        // Null for a club without an applications list, not an empty list.
        List<ApplyerInfo> list = null;
        if (ApplyerInfoLists.ContainsKey(club_id))
            list = ApplyerInfoLists[club_id];
        return list;
    }

    /// <summary>
    /// 增加成员申请,如果在已处理的列表中找到,则直接替换
    /// </summary>
    /// <param name="club_id"></param>
    /// <param name="ApplyerInfo"></param>
    public void AddApplyer(int club_id, ApplyerInfo ApplyerInfo)
    {
        // Entries for a club without a list, one that never went through AddClub, are dropped.
        if (ApplyerInfoLists.ContainsKey(club_id))
        {
            List<ApplyerInfo> list = ApplyerInfoLists[club_id];
            // CLUB_APPLAY_CACHE_TYPE entries are pending applications and go to the front, newest
            // first; every other type is a handled message placed after them. Example: [A1, A2,
            // R1] with a new application A3 becomes [A3, A1, A2, R1].
            if (ApplyerInfo.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)
                list.Insert(0, ApplyerInfo);//将申请放在最上边
            else
            {
                if (Instance.isAlreadyGetClubData)//如果已经获取过申请信息
                {
                    // For this result type, result 0 passes 2 to RemoveClubTask and any other
                    // result passes 1.
                    if (ApplyerInfo.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_OPT_CACHE_TYPE)//是同意
                        Singleton<PlayerMain>.Instance.RemoveClubTask(club_id, ApplyerInfo.applyer_id, ApplyerInfo.result == 0 ? 2 : 1);

                    // Removes only the first pending application from the same applyer and then
                    // stops, so the answered request leaves the list while its result message is
                    // inserted below.
                    foreach (ApplyerInfo info in list)
                    {
                        if (info.applyer_id == ApplyerInfo.applyer_id && info.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)//找到,删除原申请
                        {
                            DelApplyerInfo(club_id, info);
                            break;
                        }
                    }
                }
                // Inserts before the first non-application entry, putting the new result at the
                // top of the handled messages. Example: [A1, R1, R2] plus R3 gives [A1, R3, R1,
                // R2]; with no handled entries, [A1] plus R3 gives [A1, R3].
                bool bFind = false;
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].msgType != GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)//插在申请消息之后
                    {
                        list.Insert(i, ApplyerInfo);
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                    list.Add(ApplyerInfo);
                // Only this handled-message path refreshes an open apply panel here; new
                // applications reach panels through the listeners in OnApplyerInfo.
                UIClub_Apply apply = GameObject.FindObjectOfType<UIClub_Apply>();
                if (apply)
                    apply.UpdAppler(club_id);
            }
        }
    }

    /// <summary>
    /// 获取指定俱乐部中该申请者的申请信息
    /// </summary>
    /// <param name="applyInfo"></param>
    /// <returns></returns>
    public ApplyerInfo GetCurApplyerInfo(ApplyerInfo applyInfo, int Club_id)
    {
        ApplyerInfo resInfo = null;
        if (ApplyerInfoLists.ContainsKey(Club_id))
        {
            foreach (ApplyerInfo info in ApplyerInfoLists[Club_id])
            {
                // Matches only pending applications, so a handled message from the same applyer is
                // never returned.
                if (info.applyer_id == applyInfo.applyer_id && info.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)//找到
                {
                    resInfo = info;
                    break;
                }
            }
        }
        return resInfo;
    }

    /// <summary>
    /// 删除成员申请
    /// </summary>
    public void DelApplyerInfo(int club_id, ApplyerInfo apply_info)
    {
        // Removes by reference, so it needs the stored object itself, such as one returned by
        // GetCurApplyerInfo.
        if (ApplyerInfoLists.ContainsKey(club_id) && apply_info != null)
            ApplyerInfoLists[club_id].Remove(apply_info);
    }

    /// <summary>
    /// 更新消息（针对重复申请）
    /// </summary>
    /// <param name="club_id"></param>
    /// <param name="apply_info"></param>
    public void UpdApplyerInfo(int club_id, ApplyerInfo apply_info)
    {
        if (ApplyerInfoLists.ContainsKey(club_id) && apply_info != null)
        {
            // Every pending application from that applyer gets the new name, icon, message and
            // reminder flag; each entry keeps its position in the list.
            foreach (ApplyerInfo item in ApplyerInfoLists[club_id])
            {
                if (item.applyer_id == apply_info.applyer_id && item.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)//找到
                {
                    item.applyer_name = apply_info.applyer_name;
                    item.applyer_icon = apply_info.applyer_icon;
                    item.verify_msg = apply_info.verify_msg;
                    item.isRemind = apply_info.isRemind;
                }
            }
        }
    }

    /// <summary>
    /// 通过申请信息类型查找，并从申请类型队列中删除，
    /// </summary>
    /// <param name="club_id"></param>
    /// <param name="apply_id"></param>
    public void DelApplyerInfo(int club_id, int apply_id)
    {
        if (ApplyerInfoLists.ContainsKey(club_id))
        {
            ApplyerInfo curApplyInfo = null;
            // There is no break, so when several pending entries match, the last one found is the
            // one removed.
            foreach (ApplyerInfo item in ApplyerInfoLists[club_id])
            {
                if (item.applyer_id == apply_id && item.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)//找到
                    curApplyInfo = item;
            }
            if (curApplyInfo != null)
            {
                // Only reminded entries were counted into Admin_num, so only they lower it and
                // refresh the badges.
                if (curApplyInfo.isRemind)
                {
                    NewsMsg msg = GetClubNews(club_id);
                    if (msg != null)
                        msg.Admin_num -= 1;
                    UpdateNews();
                    OnUpdateClubItemNews();
                }
                ApplyerInfoLists[club_id].Remove(curApplyInfo);
            }
        }
    }
    #endregion

    #region 进行牌局
    /// <summary>
    /// 增加进行牌局信息
    /// </summary>
    /// <param name="club_id"></param>
    public void AddDiscoverRunList(int club_id)
    {
        // An existing map is kept with its games.
        if (!DiscoverRunLists.ContainsKey(club_id))
        {
            Dictionary<int, CfgDef.Club_GamesInfo> ClubRun = new Dictionary<int, CfgDef.Club_GamesInfo>();
            DiscoverRunLists.Add(club_id, ClubRun);
        }
    }

    #endregion



    /// <summary>
    /// 获取俱乐部成就MemberHonorInfo 信息
    /// </summary>
    public Dictionary<int, GameProtocol.ClubAchievementInfo> GetClubMemberHonorLists(int club_id)
    {
        // Null until UpdateClubMemberListsData or UpdateClubMemberHonorLists has built the club's
        // honor map.
        Dictionary<int, GameProtocol.ClubAchievementInfo> dic = null;
        ClubMemberHonorLists.TryGetValue(club_id, out dic);
        return dic;
    }

    /// <summary>
    /// 删除当前成员成就信息，重新构建成就信息。
    /// </summary>
    public void UpdateClubMemberHonorLists(int club_id)
    {
        Dictionary<int, GameProtocol.RoleInfoInClub> dicRole = GetClubMemberList(club_id);
        if (dicRole == null)
            return;
        // Every member gets a fresh entry holding only role_id, so earlier achievement data is
        // dropped until OnGetClubAchievement fills it again; without a member list the old map is
        // left as it was.
        Dictionary<int, GameProtocol.ClubAchievementInfo> dicHonorRole = new Dictionary<int, GameProtocol.ClubAchievementInfo>();
        foreach (KeyValuePair<int, GameProtocol.RoleInfoInClub> item in dicRole)
        {
            GameProtocol.ClubAchievementInfo info = new GameProtocol.ClubAchievementInfo();
            info.role_id = item.Value.role_id;
            dicHonorRole.Add(info.role_id, info);
        }
        if (ClubMemberHonorLists.ContainsKey(club_id))
            ClubMemberHonorLists[club_id] = dicHonorRole;
        else
            ClubMemberHonorLists.Add(club_id, dicHonorRole);
    }



    /// <summary>
    /// 获取指定ID的成员信息
    /// </summary>
    public GameProtocol.ClubAchievementInfo GetClubMemberHonor(int club_id, int role_id)
    {
        GameProtocol.ClubAchievementInfo _Info = null;

        Dictionary<int, GameProtocol.ClubAchievementInfo> dic = null;
        ClubMemberHonorLists.TryGetValue(club_id, out dic);
        if (dic != null)
        {
            dic.TryGetValue(role_id, out _Info);
        }
        return _Info;
    }

    /// <summary>
    /// 更新俱乐部成员的个人成就点信息
    /// </summary>
    public void UpdateClubMemberHonor(int club_id, int role_id, GameProtocol.ClubAchievementInfo info)
    {
        // Only replaces an existing slot; a null info, a club without an honor map or a role not
        // in it is ignored.
        if (info != null &&
            ClubMemberHonorLists.ContainsKey(club_id) &&
            ClubMemberHonorLists[club_id].ContainsKey(role_id))
        {
            ClubMemberHonorLists[club_id][role_id] = info;
        }
    }

    #region 获取查询列表
    public bool isUpdateClubTop = true;
    /// <summary>
    /// 当前活跃俱乐部列表
    /// </summary>
    public void OnGetClubList(List<GameProtocol.ClubBaseInfo> clubInfo)
    {
        // On the first list after login the old state is wiped before the new list is applied, and
        // saved switches are read in before AddClub adds its default of 1, so a saved value wins
        // for every club in the file.
        if (isLoginIn_GetClubList)
        {
            ClearAllClubData();
            UIClub_Have club_have = GameObject.FindObjectOfType<UIClub_Have>();
            if (club_have != null)
                club_have.CleanClub_List();
            isLoginIn_GetClubList = false;
            Club_MsgSwitch_Data_Read();//俱乐部信息开关
        }

        #region ____刷新

        // isSwitchClub starts true and is cleared only when the selected club is found unbanned;
        // isFabu records whether any already known club's achi_switch changed.
        bool isSwitchClub = true;
        bool isFabu = false;
        // Collects one sort key per club so member and game requests go out in order of recent
        // activity.
        List<tempdata> tempdata = new List<tempdata>();

        foreach (GameProtocol.ClubBaseInfo club_basemsg in clubInfo)
        {
            // isSwitchClub stays true when the selected club is absent from the new list or has
            // a ban bit (2 or 4) set in achi_switch. In that case the club screens are closed further down.
            if (isSwitchClub && ClubUtility.SelectClubID != 0 && (club_basemsg.club_id == ClubUtility.SelectClubID) && (club_basemsg.achi_switch & 6) == 0)
                isSwitchClub = false;

            // New clubs are added and announced to panels; known ones are replaced after their old
            // achi_switch is compared with the new one.
            if (!ClubList.ContainsKey(club_basemsg.club_id))
            {
                AddClub(club_basemsg);
                foreach (Listener lsn in lstListener)
                    lsn.OnAddClubItemObject(club_basemsg.club_id);
            }
            // 俱乐部状态开关是否有变化
            else
            {
                if (!isFabu && club_basemsg.achi_switch != ClubList[club_basemsg.club_id].achi_switch)
                    isFabu = true;
                UpdateClubData(club_basemsg);
            }

            //聊天时间
            ChatManager.ChatMsgList msgList = ChatManager.Instance().GetClubChatData(club_basemsg.club_id);
            // The key is the constant minus the last chat time, or minus create_time when the chat
            // list is empty, so more recent clubs get smaller keys. Example: last chats at
            // 1700000100 and 1700000000 give 8299999900 and 8300000000, so the first sorts ahead.
            // A club without a chat list keeps key 0, which sorts ahead of any positive key.
            long time = 0;
            if (msgList != null)
            {
                List<ChatMsg> chatList = msgList.GetChatAllList();
                if (chatList != null)
                {
                    if (chatList.Count > 0)
                        time = 10000000000 - chatList[chatList.Count - 1].time;
                    else
                        time = 10000000000 - club_basemsg.create_time;
                }
            }
            tempdata tempdt = new tempdata();
            tempdt.clubid = club_basemsg.club_id;
            tempdt.time = time;
            tempdata.Add(tempdt);
        }

        if(tempdata.Count > 0)
        {
            // After sorting, member lists and running games are requested for each club, most
            // recent first.
            tempdata.Sort(tempCompareTo);
            foreach(ClubManager.tempdata mdata in tempdata)
            {
                ClubProtocol.SendGetClubMember(mdata.clubid);
                ClubProtocol.SendGetGameInClubRuning(mdata.clubid);//获取牌局余额
            }
        }

        #endregion

        #region ____退出

        // 退出的俱乐部
        if (ClubList.Count > clubInfo.Count)
        {
            // 待移除的列表
            List<int> rmList = new List<int>();
            // A club is removed only if its ID is absent from the reply, and this pass runs only
            // when more clubs are stored than arrived. IDs are collected first and deleted
            // afterwards because DelClub removes from ClubList, which this loop is enumerating.
            foreach (KeyValuePair<int, GameProtocol.ClubBaseInfo> item in ClubList)
            {
                bool isFind = false;
                for (int i = 0; i < clubInfo.Count; i++)
                {
                    if (item.Value.club_id == clubInfo[i].club_id)
                        isFind = true;
                }
                if (!isFind)
                    rmList.Add(item.Value.club_id);
            }
            if (rmList.Count > 0)
            {
                foreach (int id in rmList)
                    DelClub(id);
            }
        }

        #endregion
        // Runs when a club was selected but the reply had it missing or banned: club forms close
        // and the selection is cleared, without the message box that CloseClubsUI would show.
        if (isSwitchClub && ClubUtility.SelectClubID != 0)
        {
            UIMember_info info = UIFormManager.GetForm<UIMember_info>();
            if (info != null && info.IsShowed() && info.m_type == 1)
                UIFormManager.CloseForm<UIMember_info>();
            UIFormManager.CloseForm<UIClubFoundSend>();
            UIFormManager.CloseForm<UIClubFoundation>();
            UIFormManager.CloseForm<UIHonorRule>();
            UIFormManager.CloseForm<UIHonorDetails>();
            UIFormManager.CloseForm<UIHonor>();
            UIFormManager.CloseForm<UIClubHistory>();
            UIFormManager.CloseForm<UIFastPoker>();
            UIFormManager.CloseForm<UIClub>();
            ClubUtility.SelectClubID = 0;
        }
        // The lobby state follows the reply: an empty list gives Club_None, otherwise Club_Have.
        // Clearing isGotoLobbyAndRush here keeps the next block from reshowing the lobby a second
        // time.
        if (isSwitchUI_GetClubList)
        {
            isSwitchUI_GetClubList = false;
            if (!UIFormManager.IsActive<UILobby>())
                UIFormManager.OpenForm<UILobby>(UILayerType.LATER_DOWN, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.right_out, UIAnchorType.CENTER, true, null);
            curLobbyClubType = clubInfo.Count == 0 ? Lobby_ClubType.Club_None : Lobby_ClubType.Club_Have;
            UILobby lobby = GameObject.FindObjectOfType<UILobby>();
            if (lobby)
                lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);
            ClubUtility.SelectClubID = 0;
            isGotoLobbyAndRush = false;
        }
        // Reshows the lobby only when a known club's ban state changed in this reply and the lobby
        // is visible; the flag is cleared either way.
        if (isGotoLobbyAndRush)
        {
            isGotoLobbyAndRush = false;
            if (isFabu)
            {
                UILobby lobby = UIFormManager.GetForm<UILobby>();
                if (lobby != null && lobby.IsShowed())
                {
                    curLobbyClubType = clubInfo.Count == 0 ? Lobby_ClubType.Club_None : Lobby_ClubType.Club_Have;
                    lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);
                }
            }
        }
    }


    /// <summary>
    /// Adds the new club and requests its members so the member map is filled when that reply
    /// arrives; the create form's inputs are cleared and the lobby opens on Club_Have.
    /// </summary>
    public void OnCreateClubRes(GameProtocol.ClubBaseInfo club_info)
    {
        AddClub(club_info);
        ClubProtocol.SendGetClubMember(club_info.club_id);
        UICreate_Have create = GameObject.FindObjectOfType<UICreate_Have>();
        if (create)
        {
            create.ClubName.text = string.Empty;
            create.ClubArea.text = string.Empty;
        }
        UILobby lobby = UIFormManager.OpenForm<UILobby>(UILayerType.LATER_DOWN, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.right_out, UIAnchorType.CENTER, true, null);
        curLobbyClubType = Lobby_ClubType.Club_Have;
        if (lobby)
            lobby.InitClubInfo(curLobbyClubType);
    }


    /// <summary>
    /// Ignored for a club already stored; otherwise the club is added, shown through listeners and
    /// its members requested.
    /// </summary>
    public void OnApplyClubRes(GameProtocol.ClubBaseInfo clubinfo)
    {
        if (!ClubList.ContainsKey(clubinfo.club_id))
        {
            Instance.AddClub(clubinfo);
            Instance.OnAddClubObject(clubinfo.club_id);
            ClubProtocol.SendGetClubMember(clubinfo.club_id);
        }
    }


    #endregion

    #region 通讯
    /// <summary>
    /// 俱乐部列表： 添加俱乐部
    /// </summary>
    public void OnAddClubObject(int club_id)
    {
        foreach (Listener lsn in lstListener)
            lsn.OnAddClubItemObject(club_id);
    }

    /// <summary>
    /// 俱乐部列表： 更新俱乐部
    /// </summary>
    public void OnUpdateClubItem(int club_id)
    {
        // Item listeners redraw first; an open club list panel then moves this club to the front.
        foreach (ItemListener lsn in lstItemListener)
            lsn.OnUpdateClubItemObject();
        //移除当前界面，放到最前端
        UIClub_Have have = GameObject.FindObjectOfType<UIClub_Have>();
        if (have)
            have.OnRepositionNow(club_id);
    }

    /// <summary>
    /// 更新玩家Tag
    /// </summary>
    public void OnUpdatePlayerTag()
    {
        foreach (ItemListener lsn in lstItemListener)
            lsn.UpdatePlayerTag();
    }
    /// <summary>
    /// 刷新俱乐部进行中的游戏
    /// </summary>
    public void UpdateClubGamesUI()
    {
        foreach (ItemListener lsn in lstItemListener)
            lsn.UpdateClubGamesUI();
    }

    /// <summary>
    /// 俱乐部列表： 更新消息
    /// </summary>
    public void OnUpdateClubItemNews()
    {
        foreach (ItemListener lsn in lstItemListener)
            lsn.UpdateNews();
    }

    /// <summary>
    /// 用于搜索俱乐部Club_ID	确定附近俱乐部位置
    /// </summary>
    public void OnSearchClub(List<GameProtocol.ClubBaseInfo> clubList)
    {
        // A non-empty result is shuffled within runs of equal level and member count and shown on
        // the search tab of the open club form; an empty result shows a message box and leaves the
        // UI as it is.
        if (clubList.Count > 0)
        {
            clubList = RandomSort(clubList);

            UIClub club = GameObject.FindObjectOfType<UIClub>();
            if (club)
            {
                club._ReShowClubUI(UITypeEnum.Search);
                if (club.uiSearch)
                {
                    UISearch search = club.uiSearch.GetComponent<UISearch>();
                    if (search)
                    {
                        search._Show();
                        search.UpdateDraw(clubList);
                    }
                }
            }
        }
        else
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30030097, "没有找到相关俱乐部，请更换搜索条件再试"), null);
    }
    /// <summary>
    /// 随机排序（相同等级，成员个数的里面）
    /// </summary>
    /// <param name="clubList"></param>
    public List<GameProtocol.ClubBaseInfo> RandomSort(List<GameProtocol.ClubBaseInfo> clubList)
    {
        // Walks the list grouping neighbouring clubs with equal club_lvl and num, and flushes each
        // group in random order into newClubList. Only neighbours are compared, so equal clubs
        // that are apart form separate groups. Example: (3,10),(3,10),(2,5) gives the first two in
        // either order, then (2,5). An empty input returns an empty list.
        List<GameProtocol.ClubBaseInfo> newClubList = new List<GameProtocol.ClubBaseInfo>();
        List<GameProtocol.ClubBaseInfo> sameLevelClubList = new List<GameProtocol.ClubBaseInfo>();

        int i = 0;
        bool isRandom = false;

        // 对俱乐部进行排序
        for (; i < clubList.Count; i++)
        {
            if (sameLevelClubList.Count <= 0)
            {
                sameLevelClubList.Add(clubList[i]);
                isRandom = false;
            }
            else
            {
                if (clubList[i - 1].club_lvl == clubList[i].club_lvl && clubList[i - 1].num == clubList[i].num)
                {
                    sameLevelClubList.Add(clubList[i]);
                    isRandom = false;
                }
                else
                {
                    // On a mismatch the group is flushed below and i steps back, so the loop's i++
                    // revisits this club and it starts the next group.
                    isRandom = true;
                    i--;
                }
            }
            // The last club also triggers a flush, so the final group is never left behind.
            if (isRandom || i == clubList.Count - 1)
            {
                int max = sameLevelClubList.Count;
                List<int> randomList = new List<int>();
                // Draws indices until each of 0..max-1 has been taken once; each new index moves
                // that club across, giving a random order of the whole group.
                while (randomList.Count < max)
                {
                    int randomNum = UnityEngine.Random.Range(0, max);
                    if (!randomList.Contains(randomNum))
                    {
                        randomList.Add(randomNum);
                        newClubList.Add(sameLevelClubList[randomNum]);
                    }
                }
                sameLevelClubList.Clear();
                isRandom = false;
            }
        }
        return newClubList;
    }
 
    /// <summary>
    /// 申请清单
    /// </summary>
    public void OnApplyerInfo(ApplyerInfo applyInfo)
    {
        // A repeat application from the same applyer updates the stored one in place, and raises
        // the admin badge only when the stored one had not been reminded yet.
        ApplyerInfo oldApply = GetCurApplyerInfo(applyInfo, applyInfo.club_id);
        if (oldApply != null && oldApply.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE && applyInfo.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)
        {
            if (!oldApply.isRemind && applyInfo.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)
            {
                NewsMsg msg = GetClubNews(applyInfo.club_id);
                if (msg != null)
                    msg.Admin_num += 1;
                // The sound plays only when tips are on; a club with a saved switch needs value 1
                // and no open game form, while a club without a switch entry plays even during a
                // game.
                if (Singleton<GameAudio>.Instance.bMsgTipsOn)
                {
                    if (Instance.Club_MsgSwitch.ContainsKey(applyInfo.club_id))
                    {
                        if (Instance.Club_MsgSwitch[applyInfo.club_id] == 1)
                        {
                            if (!UIFormManager.IsActive<UIGame>())
                            {
                                PubAudioPlayer.SoundPlay("infos", PubAudioPlayer.ePubAudioType.ui2);
                            }
                        }
                    }
                    else
                        PubAudioPlayer.SoundPlay("infos", PubAudioPlayer.ePubAudioType.ui2);
                }
                UpdateNews();
                OnUpdateClubItemNews();
            }
            UpdApplyerInfo(applyInfo.club_id, applyInfo);
            UIClub_Apply apply = GameObject.FindObjectOfType<UIClub_Apply>();
            if (apply)
                apply.UpdAppler(applyInfo.club_id);
        }
        else
        {
            // A new pending application raises the admin badge and handled messages do not; either
            // way the entry goes through AddApplyer and every Listener is told.
            if (applyInfo.msgType == GameProtocol.ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE)
            {
                NewsMsg msg = GetClubNews(applyInfo.club_id);
                if (msg != null)
                    msg.Admin_num += 1;
                if (Singleton<GameAudio>.Instance.bMsgTipsOn)
                {
                    if (Instance.Club_MsgSwitch.ContainsKey(applyInfo.club_id))
                    {
                        if (Instance.Club_MsgSwitch[applyInfo.club_id] == 1)
                        {
                            if (!UIFormManager.IsActive<UIGame>())
                            {
                                PubAudioPlayer.SoundPlay("infos", PubAudioPlayer.ePubAudioType.ui2);
                            }
                        }
                    }
                    else
                        PubAudioPlayer.SoundPlay("infos", PubAudioPlayer.ePubAudioType.ui2);
                }
                UpdateNews();
                OnUpdateClubItemNews();
            }

            AddApplyer(applyInfo.club_id, applyInfo);

            foreach (Listener lsn in lstListener)
                lsn.OnAddApplyerInfoObject(applyInfo);
        }
    }

    /// <summary>
    /// 申请加入俱乐部反馈
    /// </summary>
    /// <param name="res"></param>
    public void OnApplyClub(GameProtocol.ApplyClub_Res res)
    {
        if (res.clubinfo != null)
        {
            GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
            msg.club_id = res.clubinfo.club_id;
            msg.club_name = res.clubinfo.club_name;
            msg.type = GameProtocol.ClubNoticeType.CNT_APPLY_CLUB_RESULT;
            // Response code 301004 gives result 0 and any other code gives 1; the notice is added
            // only when the reply carries club info.
            msg.result = res.code == 301004 ? 0 : 1;
            msg.extinfo = res.extinfo;
            msg.time = res.time;
            MeManager.Instance.AddMineMsg(msg);
        }
    }

    /// <summary>
    /// 俱乐部人数上限
    /// </summary>
    /// <param name="Club_ID"></param>
    /// <returns></returns>
    public bool isClubMemNumFull(int Club_ID)
    {
        // Compares the stored num with the member cap m_C1_A from the level's config. Example: cap
        // 50 with num 50 gives true and num 49 gives false. A club not stored or a level without
        // config gives false.
        GameProtocol.ClubBaseInfo Info = GetCurClubInfo(Club_ID);
        if (Info != null)
        {
            int MemNum = 0;
            CfgDef.CFG_Shop cfgItem = Singleton<ConfStore>.Instance.GetClubLevelItem(Info.club_lvl);
            if (cfgItem != null)
            {
                MemNum = cfgItem.m_C1_A;
                if (Info.num >= MemNum)
                {
                    return true;
                }

            }
        }
        return false;
    }

    public void UpdateClubMemberListsData(int ClubID, List<GameProtocol.RoleInfoInClub> ClubMemberList)
    {
        // Sorted first so each role group is inserted in login order; the loop then adds founders,
        // managers and normal members in that order. A member with any other character is left out
        // of the map, and a role_id repeated in the reply makes Dictionary.Add throw.
        ClubMemberList.Sort(CompareTo);

        Dictionary<int, GameProtocol.RoleInfoInClub> dic = new Dictionary<int, GameProtocol.RoleInfoInClub>();
        for (int _role = (int)GameProtocol.MemberCharacter.CLUB_FOUNDER; _role <= (int)GameProtocol.MemberCharacter.CLUB_NORMAL; _role++)
        {
            foreach (GameProtocol.RoleInfoInClub item in ClubMemberList)
            {
                if (_role == (int)GameProtocol.MemberCharacter.CLUB_FOUNDER && item.character == GameProtocol.MemberCharacter.CLUB_FOUNDER)
                    dic.Add(item.role_id, item);
                else if (_role == (int)GameProtocol.MemberCharacter.CLUB_MANAGER && item.character == GameProtocol.MemberCharacter.CLUB_MANAGER)
                    dic.Add(item.role_id, item);
                else if (_role == (int)GameProtocol.MemberCharacter.CLUB_NORMAL && item.character == GameProtocol.MemberCharacter.CLUB_NORMAL)
                    dic.Add(item.role_id, item);
            }
        }
        if (!ClubMemberLists.ContainsKey(ClubID))
            ClubMemberLists.Add(ClubID, dic);
        else
            ClubMemberLists[ClubID] = dic;

        // The honor map is rebuilt from the same reply with one empty entry per member, including
        // any left out above, which drops earlier achievement data.
        Dictionary<int, GameProtocol.ClubAchievementInfo> dicHonorRole = new Dictionary<int, GameProtocol.ClubAchievementInfo>();
        foreach (GameProtocol.RoleInfoInClub item in ClubMemberList)
        {
            GameProtocol.ClubAchievementInfo info = new GameProtocol.ClubAchievementInfo();
            info.role_id = item.role_id;
            dicHonorRole.Add(info.role_id, info);
        }

        if (ClubMemberHonorLists.ContainsKey(ClubID))
            ClubMemberHonorLists[ClubID] = dicHonorRole;
        else
            ClubMemberHonorLists.Add(ClubID, dicHonorRole);

        // Join notices wait until here because the joiner's name comes from the refreshed member
        // list.
        OnUpdatePlayerTag();
        NewJoinClubMsg(ClubID);
    }

    /// <summary>
    /// 根据在线时间排序
    /// </summary>
    /// <param name="go"></param>
    /// <param name="go1"></param>
    /// <returns></returns>
    public int CompareTo(GameProtocol.RoleInfoInClub go, GameProtocol.RoleInfoInClub go1)
    {
        // Descending by last_login_t, so the latest login sorts first. Example: 200 against 100
        // compares as -1, putting 200 ahead.
        int iCompare = 0;
        if (go.last_login_t == go1.last_login_t)
            iCompare = 0;
        else if (go.last_login_t < go1.last_login_t)
            iCompare = 1;
        else
            iCompare = -1;
        return iCompare;
    }


    //////////////////////////
    /// <summary>
    /// 修改俱乐部设置反馈
    /// </summary>
    public void OnModifyClubInfoRes(GameProtocol.ClubBaseInfo club_info)
    {
        // Stores the new info, tells panels and then moves the club to the front of the list.
        UpdateClubData(club_info);
        foreach (Listener lsn in lstListener)
            lsn.ModifyClubInfo(club_info);
        Instance.OnUpdateClubItem(club_info.club_id);
    }
    /// <summary>
    /// 服务器发送修改成功
    /// </summary>
    public void OnModifyClubInfo(GameProtocol.ModifyClubInfo res)
    {
        // Edits the stored object in place; a create_switch of -1 leaves the current value. Panels
        // are told only when this is the selected club.
        GameProtocol.ClubBaseInfo Info = Instance.GetCurClubInfo(res.club_id);
        if (Info != null)
        {
            Info.club_icon = res.club_icon;
            Info.club_city = res.club_city;
            Info.club_name = res.club_name;
            Info.intro = res.intro;
            if (res.create_switch != -1)
                Info.create_switch = res.create_switch;
            if (res.club_id == ClubUtility.SelectClubID)
            {
                foreach (Listener lsn in lstListener)
                    lsn.ModifyClubInfo(Info);
            }
        }
    }

    /// <summary>
    /// 踢出俱乐部
    /// </summary>
    /// <param name="club_id"></param>
    /// <param name="role_id"></param>
    public void OnKickCLubRes(int club_id, int role_id)
    {

        // Only updates open member forms; stored member data is not changed here.
        UIMember_info info = GameObject.FindObjectOfType<UIMember_info>();
        if (info)
            info.OnKickClubRes(role_id);
        UIClub_Member club_mem = GameObject.FindObjectOfType<UIClub_Member>();
        if (club_mem)
            club_mem.OnKickClubRes(role_id);
    }

    /// <summary>
    ///提升管理员
    /// </summary>
    public void OnAdvancementClubMemRes(GameProtocol.AdvancementClubMem_Res res)
    {
        // type 0 promotes to manager and any other value demotes to normal member; the open member
        // panel is told only while the club form is active.
        Dictionary<int, GameProtocol.RoleInfoInClub> dicRoleList = Instance.GetClubMemberList(res.club_id);
        if (dicRoleList != null && dicRoleList.ContainsKey(res.role_id))
            dicRoleList[res.role_id].character = (res.type == 0 ? GameProtocol.MemberCharacter.CLUB_MANAGER : GameProtocol.MemberCharacter.CLUB_NORMAL);
        //当前为俱乐部界面时，提升成功后，重新读取当前界面
        if (UIFormManager.IsActive<UIClub>())
        {
            UIClub_Member member = GameObject.FindObjectOfType<UIClub_Member>();
            if (member)
                member.OnAdvancementClubMemRes(res);
        }
    }

    /// <summary>
    ///通知提升管理员
    /// </summary>
    public void OnAdvancementClubMem(GameProtocol.AdvancementClubMem res)
    {
        Dictionary<int, GameProtocol.RoleInfoInClub> dicRoleList = Instance.GetClubMemberList(res.club_id);
        // Applies the change to the player's own entry, since this notice is about the player.
        if (dicRoleList != null && dicRoleList.ContainsKey(AvatarUtility.GetPlayerID()))
            dicRoleList[AvatarUtility.GetPlayerID()].character = (res.type == 0 ? GameProtocol.MemberCharacter.CLUB_MANAGER : GameProtocol.MemberCharacter.CLUB_NORMAL);

        foreach (Listener lsn in lstListener)
            lsn.AdvancementClubMem(res);
        GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
        msg.club_id = res.club_id;
        if (GetCurClubInfo(res.club_id) != null)
            msg.club_name = GetCurClubInfo(res.club_id).club_name;
        msg.type = GameProtocol.ClubNoticeType.CNT_CHARACTER_CHANGER;
        // result 0 marks a promotion and 1 a demotion in the notice.
        msg.result = res.type == 0 ? 0 : 1;
        msg.time = res.time;
        MeManager.Instance.AddMineMsg(msg);
    }

    /// <summary>
    /// 退出了俱乐部
    /// </summary>
    public void OnExitClubRes(int club_id)
    {
        //给ClubItem对象发出删除该 ID 的俱乐部消息
        foreach (ClubManager.Listener lsn in lstListener)
            lsn.OnRemoveClubItemObject(club_id);
        // Panels drop the club before its data goes, then the club task is removed and the list is
        // requested with isSwitchUI_GetClubList set, so the reply returns to the lobby.
        DelClub(club_id);
        Singleton<PlayerMain>.Instance.RemoveClubTask(club_id);
        Instance.isSwitchUI_GetClubList = true;
        ClubProtocol.SendGetClubList();
    }

    /// <summary>
    /// 提示
    /// </summary>
    public void UpdateNews()
    {
        foreach (Listener lsn in lstListener)
            lsn.UpdateNews();
    }

    #region ___广播消息
    /// <summary>
    /// 成员变更
    /// </summary>
    /// <param name="res"></param>
    public void OnBroadcastMemChange(GameProtocol.BroadcastMemChange res)
    {
        // 俱乐部被解散或者被封号
        if (res.type == GameProtocol.MemChangeType.DISSOLVE || res.type == GameProtocol.MemChangeType.GM_DISSOLVE)
        {
            //消息提示
            if (GetCurClubInfo(res.info.club_id) != null)
            {
                // The notice is added only for a club still stored, since its name comes from
                // there.
                GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
                msg.club_id = res.info.club_id;
                msg.club_name = GetCurClubInfo(res.info.club_id).club_name;
                if (res.type == GameProtocol.MemChangeType.DISSOLVE)
                    msg.type = GameProtocol.ClubNoticeType.CNT_CLUB_CLOSE;//俱乐部解散
                else
                    msg.type = GameProtocol.ClubNoticeType.CNT_CLUB_CLOSE_GM;//封号
                msg.result = 0;
                msg.time = res.time;
                MeManager.Instance.AddMineMsg(msg);
            }

            // The club is removed even when it was not stored; CloseClubsUI then closes every club
            // form whether or not this club was selected and shows message 1 or 5.
            DelClub(res.info.club_id);
            if (res.type == GameProtocol.MemChangeType.DISSOLVE)
                CloseClubsUI(1);
            else//永久封号
                CloseClubsUI(5);
            UpdateNews();
            foreach (Listener lsn in lstListener)
                lsn.OnRemoveClubItemObject(res.info.club_id);

        }
        //被踢出
        else if (res.type == GameProtocol.MemChangeType.MEM_KICK)
        {
            // Being kicked removes the club locally like a dissolve; another member being kicked
            // only posts a chat line and refreshes the club.
            if (res.who == AvatarUtility.GetPlayerID())
            {
                //消息提示
                GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
                msg.club_id = res.info.club_id;
                if (GetCurClubInfo(res.info.club_id) != null)
                    msg.club_name = GetCurClubInfo(res.info.club_id).club_name;
                msg.type = GameProtocol.ClubNoticeType.CNT_KICKED;//被踢出
                msg.result = 0;
                msg.time = res.time;
                MeManager.Instance.AddMineMsg(msg);

                DelClub(res.info.club_id);
                CloseClubsUI(2);
                UpdateNews();
                foreach (Listener lsn in lstListener)
                    lsn.OnRemoveClubItemObject(res.info.club_id);
            }
            else
            {
                //聊天通知
                if (GetClubMember(res.info.club_id, res.who) != null)
                {
                    // The friend remark name is preferred over the club role name; the lookup runs
                    // before the member list is requested again, while the member is still listed.
                    string pName = string.Empty;
                    string sRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(res.who);
                    if (!string.IsNullOrEmpty(sRemarkName))
                        pName = sRemarkName;
                    else
                        pName = GetClubMember(res.info.club_id, res.who).role_name;
                    ShowChatMsg(res.info.club_id, string.Format(StringUtility.Localize(30030094, "{0}被移除了俱乐部！"), pName), true);
                }
                Instance.UpdateClubData(res.info);
                OnUpdateClubItem(res.info.club_id);
                ClubProtocol.SendGetClubMember(res.info.club_id);
                foreach (Listener lsn in lstListener)
                    lsn.BroadcastAdminChange();
            }
        }
        //成员退出
        else if (res.type == GameProtocol.MemChangeType.MEM_EXIT)
        {
            if (GetClubMember(res.info.club_id, res.who) != null)
            {
                string pName = string.Empty;
                string sRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(res.who);
                if (!string.IsNullOrEmpty(sRemarkName))
                    pName = sRemarkName;
                else
                    pName = GetClubMember(res.info.club_id, res.who).role_name;
                ShowChatMsg(res.info.club_id, string.Format(StringUtility.Localize(30030095, "{0}退出了俱乐部！"), pName), true);
            }
            Instance.UpdateClubData(res.info);
            OnUpdateClubItem(res.info.club_id);
            ClubProtocol.SendGetClubMember(res.info.club_id);
            foreach (Listener lsn in lstListener)
                lsn.BroadcastAdminChange();
        }
        //成员加入：前端不做判断
        else if (res.type == GameProtocol.MemChangeType.MEM_NEW)
        {
            // The joiner is queued and announced by NewJoinClubMsg once the member list requested
            // below arrives, since the joiner is not yet in the stored list.
            isNewJoin = true;
            whoJoin.Add(res.who);
            Instance.UpdateClubData(res.info);
            OnUpdateClubItem(res.info.club_id);
            ClubProtocol.SendGetClubMember(res.info.club_id);
            foreach (Listener lsn in lstListener)
                lsn.BroadcastAdminChange();
        }
        //俱乐部广播消息
        else if (res.type == GameProtocol.MemChangeType.MONSTER_HANDS)
        {
            ShowChatMsg(res.info.club_id, res.message_content, true);
        }
        //开启成就点
        else if (res.type == GameProtocol.MemChangeType.ACHI_Formula_CHANGE)
        {
            // res.time is a 32-bit server time turned into a date for the chat line.
            DateTime dt = Singleton<ServerTime>.Instance.GetDateTimeByTime32(res.time);
            string _time = string.Format(StringUtility.Localize(30030090, "{0:yyyy年MM月dd日}"), dt);
            string message = string.Format(StringUtility.Localize(30040048, "{0}创始人已修改了成就点计算方式"), _time);
            ShowChatMsg(res.info.club_id, message, true);
        }
        //清空成就点
        else if (res.type == GameProtocol.MemChangeType.ACHI_EMPTY)
        {
            DateTime dt = Singleton<ServerTime>.Instance.GetDateTimeByTime32(res.time);
            string _time = string.Format(StringUtility.Localize(30030090, "{0:yyyy年MM月dd日}"), dt);
            string message = string.Format(StringUtility.Localize(30040049, "{0}创始人已清空所有成就点"), _time);
            ShowChatMsg(res.info.club_id, message, true);
        }
    }
    /// <summary>
    /// 用于判断新加入的俱乐部玩家，(服务器要求的方式))
    /// </summary>
    private bool isNewJoin = false;
    private List<int> whoJoin = new List<int>();
    /// <summary>
    /// Posts a join line for each queued role found in this club's member list, then clears the
    /// queue and the flag, including roles that were not found.
    /// </summary>
    public void NewJoinClubMsg(int clubid)
    {
        if (isNewJoin)
        {
            foreach (int role_id in whoJoin)
            {
                if (GetClubMember(clubid, role_id) != null)
                {
                    string pName = string.Empty;
                    string sRemarkName = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(role_id);
                    if (!string.IsNullOrEmpty(sRemarkName))
                        pName = sRemarkName;
                    else
                        pName = GetClubMember(clubid, role_id).role_name;
                    ShowChatMsg(clubid, string.Format(StringUtility.Localize(30030096, "{0}加了俱乐部"), pName), true);
                }
            }
            whoJoin.Clear();
            isNewJoin = false;
        }
    }


    /// <summary>
    /// 广播获取牌局余额列表
    /// </summary>
    public void OnGetGameInClubRuningList(GameProtocol.GetGameInClubRuning_Res res)
    {
        // Ignored for a club with no games map. The map is cleared and rebuilt: cash tables keyed
        // by room_id with type MT_TD, then matches keyed by base_info.match_id. When two entries
        // share a key the first one stays.
        if (DiscoverRunLists.ContainsKey(res.club_id))
        {
            DiscoverRunLists[res.club_id].Clear();
            foreach (GameProtocol.Discover_Runing run_info in res.info_runing)
            {
                CfgDef.Club_GamesInfo ClubRoomInfo = new CfgDef.Club_GamesInfo();
                ClubRoomInfo.m_Games_Type = GameProtocol.MatchType.MT_TD;
                ClubRoomInfo.room_id = run_info.room_id;
                ClubRoomInfo.invitation = run_info.invitation;
                ClubRoomInfo.name = run_info.name;
                ClubRoomInfo.sb = run_info.sb;
                ClubRoomInfo.bb = run_info.bb;
                ClubRoomInfo.begin_t = run_info.begin_t;
                ClubRoomInfo.end_t = run_info.end_t;
                ClubRoomInfo.pos_num = run_info.pos_num;
                ClubRoomInfo.sitdow_num = run_info.sitdow_num;
                ClubRoomInfo.builder_id = run_info.builder_id;
                ClubRoomInfo.builder_name = run_info.builder_name;
                ClubRoomInfo.club_id = run_info.club_id;
                ClubRoomInfo.club_name = run_info.club_name;
                ClubRoomInfo.builder_icon = run_info.builder_icon;
                ClubRoomInfo.club_icon = run_info.club_icon;
                ClubRoomInfo.game_type = run_info.game_type;
                if (!DiscoverRunLists[res.club_id].ContainsKey(run_info.room_id))
                    DiscoverRunLists[res.club_id].Add(run_info.room_id, ClubRoomInfo);
            }

            foreach (GameProtocol.Discover_Match match_info in res.info_m)
            {
                CfgDef.Club_GamesInfo ClubRoomInfo = new CfgDef.Club_GamesInfo();
                ClubRoomInfo.m_Games_Type = match_info.match_type;
                ClubRoomInfo.base_info = match_info.base_info;
                ClubRoomInfo.tp_type = match_info.tp_type;
                ClubRoomInfo.match_type = match_info.match_type;
                ClubRoomInfo.match_status = match_info.match_status;
                ClubRoomInfo.game_t = match_info.game_t;
                ClubRoomInfo.buy_in = match_info.buy_in;
                ClubRoomInfo.buy_in_charge = match_info.buy_in_charge;
                ClubRoomInfo.level_time = match_info.level_time;
                ClubRoomInfo.player_num = match_info.player_num;
                ClubRoomInfo.match_name = match_info.match_name;
                ClubRoomInfo.need_num = match_info.need_num;
                ClubRoomInfo.is_sign = match_info.is_sign;
                ClubRoomInfo.is_buyin = match_info.is_buyin;
                if (!DiscoverRunLists[res.club_id].ContainsKey(match_info.base_info.match_id))
                    DiscoverRunLists[res.club_id].Add(match_info.base_info.match_id, ClubRoomInfo);
            }
            // Item listeners and then panels are told once, after the whole rebuild.
            UpdateClubGamesUI();
            foreach (Listener lsn in lstListener)
                lsn.UpdateClubGames(res.club_id);
        }
    }

    /// <summary>
    /// 可创建俱乐部数
    /// </summary>
    /// <returns></returns>
    public int SureCreateNum()
    {
        // Allowed clubs come from the VIP level's shop config m_C2_A minus clubs the player
        // founded, never below 0. Example: 3 allowed with 1 founded gives 2, and with 4 founded
        // gives 0. No config gives 0.
        int ownClubs = 0;
        foreach (KeyValuePair<int, GameProtocol.ClubBaseInfo> item in Instance.GetClubList())
        {
            if (item.Value.founder_id == AvatarUtility.GetPlayerID())
                ownClubs += 1;
        }
        int sureClubs = 0;
        CfgDef.CFG_Shop prv = Singleton<ConfStore>.Instance.GetShopItem(AvatarUtility.GetPlayerVip());
        if (prv != null)
        {
            sureClubs = prv.m_C2_A - ownClubs;
        }
        if (sureClubs < 0)
            sureClubs = 0;
        return sureClubs;
    }
    //////////////////////////////////////////
    /// <summary>
    /// 创建牌局
    /// </summary>
    /// <param name="run"></param>
    public void OnAddDiscoverRun(CfgDef.Club_GamesInfo run)
    {
        // match_type picks the key: MT_TD entries go under club_id and room_id, others under
        // base_info's club and match_id, which needs base_info and its club_info set. Existing
        // keys are kept, unknown clubs ignored, and item listeners refresh in every case.
        if (run.match_type == GameProtocol.MatchType.MT_TD)
        {
            if (DiscoverRunLists.ContainsKey(run.club_id))
            {
                if (!DiscoverRunLists[run.club_id].ContainsKey(run.room_id))
                    DiscoverRunLists[run.club_id].Add(run.room_id, run);
            }
        }
        else
        {
            if (DiscoverRunLists.ContainsKey(run.base_info.club_info.club_id))
            {
                if (!DiscoverRunLists[run.base_info.club_info.club_id].ContainsKey(run.base_info.match_id))
                    DiscoverRunLists[run.base_info.club_info.club_id].Add(run.base_info.match_id, run);
            }
        }
        UpdateClubGamesUI();
    }

    /// <summary>
    /// 牌局解散后相关处理
    /// </summary>
    /// <param name="room_id"></param>
    public void RemoveDiscoverRun(int room_id)
    {
        // room_id is removed from every club map holding it, since the ID is not tied to a club
        // here; the chat panel updates each affected club's game count.
        foreach (KeyValuePair<int, Dictionary<int, CfgDef.Club_GamesInfo>> item in DiscoverRunLists)
        {
            if (DiscoverRunLists[item.Key].ContainsKey(room_id))
            {
                DiscoverRunLists[item.Key].Remove(room_id);
                UIClub_Chat chatUI = GameObject.FindObjectOfType<UIClub_Chat>();
                if (chatUI)
                    chatUI.UpdateClubGamesNum(item.Key);
            }
        }
        UpdateClubGamesUI();
        UIClub_Games games = GameObject.FindObjectOfType<UIClub_Games>();
        if (games)
            games.RemoveClubGameObject(room_id);
    }


    /// <summary>
    /// 广播： 牌桌创建
    /// </summary>
    public void OnBroadCreateRoom(GameProtocol.BroadCreateRoom res)
    {
        // Copies the broadcast table into a games entry of type MT_TD before storing it.
        CfgDef.Club_GamesInfo ClubRoomInfo = new CfgDef.Club_GamesInfo();
        ClubRoomInfo.m_Games_Type = GameProtocol.MatchType.MT_TD;
        ClubRoomInfo.room_id = res.info.room_id;
        ClubRoomInfo.invitation = res.info.invitation;
        ClubRoomInfo.name = res.info.name;
        ClubRoomInfo.sb = res.info.sb;
        ClubRoomInfo.bb = res.info.bb;
        ClubRoomInfo.begin_t = res.info.begin_t;
        ClubRoomInfo.end_t = res.info.end_t;
        ClubRoomInfo.pos_num = res.info.pos_num;
        ClubRoomInfo.sitdow_num = res.info.sitdow_num;
        ClubRoomInfo.builder_id = res.info.builder_id;
        ClubRoomInfo.builder_name = res.info.builder_name;
        ClubRoomInfo.club_id = res.info.club_id;
        ClubRoomInfo.club_name = res.info.club_name;
        ClubRoomInfo.builder_icon = res.info.builder_icon;
        ClubRoomInfo.club_icon = res.info.club_icon;
        ClubRoomInfo.game_type = res.info.game_type;

        OnAddDiscoverRun(ClubRoomInfo);
        //檢查是否在俱樂部界面
        if (UIFormManager.IsActive<UIClub>())
        {
            UIClub_Games game = GameObject.FindObjectOfType<UIClub_Games>();
            if (game)
                game.UpdateClubGame(ClubRoomInfo);

            //更新聊天时俱乐部数量
            UIClub_Chat chatUI = GameObject.FindObjectOfType<UIClub_Chat>();
            if (chatUI)
                chatUI.UpdateClubGamesNum(res.info.club_id);
        }

        //在聊天里发送广播
        string pName = string.Empty;
        // The name comes from the friend remark, then the club member list, then the name carried
        // in the broadcast.
        string remarkName1 = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(res.info.builder_id);
        if (!string.IsNullOrEmpty(remarkName1))
            pName = remarkName1;
        else
        {
            GameProtocol.RoleInfoInClub roleItem = GetClubMember(res.info.club_id, res.info.builder_id);
            if (roleItem == null)
                pName = res.info.builder_name;
            else
                pName = roleItem.role_name;
        }
        // The creator's own broadcast is shown without raising the chat badge.
        bool isPromptNewMsg = res.info.builder_id == AvatarUtility.GetPlayerID() ? false : true;
        ShowChatMsg(res.clubid, string.Format(StringUtility.Localize(30030100, "{0}创建了牌局【{1}】，盲注{2}/{3}，时长{4}分钟。"), pName, res.info.name, res.info.sb, res.info.bb, res.info.end_t), isPromptNewMsg);
    }


    /// <summary>
    /// 广播： 比赛桌创建
    /// </summary>
    public void OnBroadCreateGame(GameProtocol.CreateGame res)
    {
        // A broadcast without base_info or its club_info is dropped. Only matches tied to a club
        // with a positive ID are stored; the chat line below runs for the others too.
        if (res.info.base_info == null || res.info.base_info.club_info == null)
            return;
        if (res.info.base_info.club_info.club_id > 0)
        {
            CfgDef.Club_GamesInfo ClubRoomInfo = new CfgDef.Club_GamesInfo();
            ClubRoomInfo.m_Games_Type = res.info.match_type;
            ClubRoomInfo.base_info = res.info.base_info;
            ClubRoomInfo.tp_type = res.info.tp_type;
            ClubRoomInfo.match_type = res.info.match_type;
            ClubRoomInfo.match_status = res.info.match_status;
            ClubRoomInfo.game_t = res.info.game_t;
            ClubRoomInfo.buy_in = res.info.buy_in;
            ClubRoomInfo.buy_in_charge = res.info.buy_in_charge;
            ClubRoomInfo.level_time = res.info.level_time;
            ClubRoomInfo.player_num = res.info.player_num;
            ClubRoomInfo.match_name = res.info.match_name;
            ClubRoomInfo.need_num = res.info.need_num;
            ClubRoomInfo.is_sign = res.info.is_sign;
            ClubRoomInfo.is_buyin = res.info.is_buyin;

            OnAddDiscoverRun(ClubRoomInfo);
            if (UIFormManager.IsActive<UIClub>())
            {
                UIClub_Games game = GameObject.FindObjectOfType<UIClub_Games>();
                if (game)
                    game.UpdateClubGame(ClubRoomInfo);
                //更新聊天时俱乐部数量
                UIClub_Chat chatUI = GameObject.FindObjectOfType<UIClub_Chat>();
                if (chatUI)
                    chatUI.UpdateClubGamesNum(res.info.base_info.club_info.club_id);
            }
        }

        //在聊天里发送广播
        string pName = string.Empty;
        string remarkName1 = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(res.info.base_info.createor_info.role_id);
        if (!string.IsNullOrEmpty(remarkName1))
            pName = remarkName1;
        else
        {
            GameProtocol.RoleInfoInClub roleItem = GetClubMember(res.info.base_info.club_info.club_id, res.info.base_info.createor_info.role_id);
            if (roleItem == null)
                pName = res.info.base_info.createor_info.role_name;
            else
                pName = roleItem.role_name;
        }
        bool isPromptNewMsg = res.info.base_info.createor_info.role_id == AvatarUtility.GetPlayerID() ? false : true;
        // level_time is divided by 60 with integer division. Example: 300 shows as 5 and 90 as 1.
        ShowChatMsg(res.info.base_info.club_info.club_id, string.Format(StringUtility.Localize(30030190, "{0}创建了比赛【{1}】，报名费{2}，涨盲时间{3}分钟。"), pName, res.info.match_name, res.info.buy_in, (int)(res.info.level_time / 60)), isPromptNewMsg);
    }

    /// <summary>
    /// 推送俱乐部历史聊天
    /// </summary>
    public void OnPushClubChatHistory(GameProtocol.PushClubChatHistory res)
    {
        // Known clubs add the pushed count to their chat badge and request their chat history;
        // unknown clubs are skipped.
        foreach (GameProtocol.ClubChatHistoryR info in res.history)
        {
            if (GetCurClubInfo(info.club_id) != null)
            {
                NewsMsg msg = GetClubNews(info.club_id);
                if (msg != null)
                    msg.chat_num += info.num;
                ClubProtocol.SendGetHistoryChatInClub(info.club_id);
                UpdateNews();
                OnUpdateClubItemNews();
            }
        }
    }

    /// <summary>
    /// 获取成员成就点列表
    /// </summary>
    /// <param name="res"></param>
    public void OnGetClubAchievement(GameProtocol.GetClubAchievement_Res res)
    {
        // Only roles already in the honor map are replaced and other entries in the reply are
        // dropped; the honor form redraws even when no map exists.
        Dictionary<int, GameProtocol.ClubAchievementInfo> dicMemberHonor = GetClubMemberHonorLists(res.club_id);
        if (dicMemberHonor != null)
        {
            foreach (GameProtocol.ClubAchievementInfo item in res.infos)
            {
                if (dicMemberHonor.ContainsKey(item.role_id))
                    dicMemberHonor[item.role_id] = item;
            }
        }
        UIHonor uihonor = GameObject.FindObjectOfType<UIHonor>();
        if (uihonor)
            uihonor.OnShowAchievementData();
    }

    /// <summary>
    /// 目录操作
    /// </summary>
    public void DataDirectory()
    {
        // Creates the club folder that the switch file is read from and written to.
        if (!Directory.Exists(AvatarUtility.GetClubRootPath()))
            Directory.CreateDirectory(AvatarUtility.GetClubRootPath());
    }

    /// <summary>
    /// 信息读取
    /// </summary>
    public void Club_MsgSwitch_Data_Read()
    {
        // Each line is id^value; lines with fewer than two parts are skipped and int.Parse throws
        // on a non-number. A club already in Club_MsgSwitch keeps its value.
        FileStream fs = new FileStream(AvatarUtility.GetClubRootPath() + "/ClubMsgSwitch.txt", FileMode.OpenOrCreate, FileAccess.Read);
        StreamReader sr = new StreamReader(fs);
        string line = sr.ReadLine();
        while (line != null)
        {
            string[] res = line.Split('^');
            if (res.Length >= 2)
            {
                int id = int.Parse(res[0]);
                int enabled = int.Parse(res[1]);
                if (!Club_MsgSwitch.ContainsKey(id))
                    Club_MsgSwitch.Add(id, enabled);
            }
            line = sr.ReadLine();
        }
        sr.Close();
    }
    /// <summary>
    /// 当退出俱乐部时写出记录
    /// </summary>
    public void Club_MsgSwitch_Data_Write()
    {
        // FileMode.Create replaces the whole file with one id^value line per stored switch, the
        // format Club_MsgSwitch_Data_Read expects.
        FileStream fs = new FileStream(AvatarUtility.GetClubRootPath() + "/ClubMsgSwitch.txt", FileMode.Create, FileAccess.Write);
        if (fs != null)
        {
            StreamWriter sw = new StreamWriter(fs);
            foreach (KeyValuePair<int, int> item in Club_MsgSwitch)
                sw.WriteLine(string.Format("{0}^{1}", item.Key, item.Value));
            sw.Flush();
            sw.Close();
            sw.Dispose();

            fs.Close();
            fs.Dispose();
        }
    }
    /// <summary>
    /// Last time a time marker was inserted, per club; entries exist only for clubs added through
    /// AddClub.
    /// </summary>
    Dictionary<int, int> lastChatTimeList = new Dictionary<int, int>();
    /// <summary>
    /// 将当前时间跟上次最晚聊天时间做比较，在当前时间前插入系统消息
    /// </summary>
    public void ShowChatTime(ChatMsg chat)
    {
        // Clubs without an entry get no marker.
        int lastChatTime = 0;
        if (lastChatTimeList.ContainsKey(chat.club_id))
            lastChatTime = lastChatTimeList[chat.club_id];
        else
            return;
        int server_t = Singleton<ServerTime>.Instance.CurServerTime;
        //当前时间与上次最晚聊天时间的时间差超过180秒才插入系统消息
        if (server_t - lastChatTime > 3 * 6 * 10)
        {
            // The marker is type 2, one second and one sort unit before the triggering message, so
            // it sorts just above it; a message with time 0 uses the server time minus one.
            // Example: chat time 1700000200 gives marker time 1700000199.
            ChatMsg newChat = new ChatMsg();
            newChat.type = 2;
            if (chat.time == 0)
                newChat.time = server_t - 1;
            else
                newChat.time = chat.time - 1;

            newChat.role_id = chat.role_id;
            newChat.club_id = chat.club_id;
            newChat.sort_time = chat.sort_time - 1;
            ChatManager.Instance().AddChat(newChat.club_id, newChat);//添加到临时的聊天记录列表
            ChatManager.Instance().OnChatUpdate(newChat, true);
            // Restarts the window at the current server time, so the next marker needs another gap
            // of over 180 seconds.
            lastChatTimeList[chat.club_id] = server_t;
            if (ChatManager.Instance().GetClubChatLists().ContainsKey(chat.club_id))
                ChatManager.Instance().GetClubChatLists()[chat.club_id].WriteChatRec(newChat);
        }
    }


    public void ShowChatMsg(int club_id, string t_msg, bool isPromptNewMsg = true)
    {
        int server_t = Singleton<ServerTime>.Instance.CurServerTime;
        ChatMsg chat = new ChatMsg();
        // Builds a type 3 system line stamped with the current server time.
        chat.type = 3;
        chat.time = server_t;
        // Builds sort_time by putting the current millisecond's digits after the server seconds.
        // Example: time 1700000000 with millisecond 123 gives 1700000000123, and millisecond 7
        // is padded to three digits, giving 1700000000007.
        long sort_time = long.Parse(string.Format("{0}{1:D3}", chat.time, DateTime.Now.Millisecond));
        chat.sort_time = sort_time;
        chat.club_id = club_id;
        chat.msg = t_msg;
        ChatManager.Instance().AddChat(chat.club_id, chat);
        ChatManager.Instance().OnChatUpdate(chat, true);

        // Only prompted lines raise the chat badge; the sound rule and the refreshes below run
        // either way.
        if (isPromptNewMsg)
        {
            NewsMsg msg = GetClubNews(club_id);
            if (msg != null)
                msg.chat_num += 1;
        }

        if (Singleton<GameAudio>.Instance.bMsgTipsOn)
        {
            if (Club_MsgSwitch.ContainsKey(club_id))
            {
                if (Club_MsgSwitch[club_id] == 1)
                {
                    if (!UIFormManager.IsActive<UIGame>())
                        PubAudioPlayer.SoundPlay("message", PubAudioPlayer.ePubAudioType.ui2);
                }
            }
            else
                PubAudioPlayer.SoundPlay("message", PubAudioPlayer.ePubAudioType.ui2);
        }
        UpdateNews();
        OnUpdateClubItemNews();
        Instance.OnUpdateClubItem(club_id);
    }

    /////////////////////////////// 面板监听类 //////////////////////////////////////////////
    #region 监听器

    public List<Listener> lstListener = new List<Listener>();
    public List<ItemListener> lstItemListener = new List<ItemListener>();

    /// <summary>
    /// Duplicate registrations are ignored; removing a listener that is not registered does
    /// nothing.
    /// </summary>
    public void AddListener(Listener lsn)
    {
        if (!lstListener.Contains(lsn))
            lstListener.Add(lsn);
    }

    public void RemoveListener(Listener lsn)
    {
        lstListener.Remove(lsn);
    }

    public void AddListener(ItemListener lsn)
    {
        if (!lstItemListener.Contains(lsn))
            lstItemListener.Add(lsn);
    }

    public void RemoveListener(ItemListener lsn)
    {
        lstItemListener.Remove(lsn);
    }
    /// <summary>
    /// 俱乐部item 监听器
    /// </summary>
    public interface ItemListener
    {
        void OnUpdateClubItemObject();
        void UpdateNews();
        void UpdatePlayerTag();
        void UpdateClubGamesUI();
    }

    /// <summary>
    /// 俱乐部成员监听器
    /// </summary>
    public interface Listener
    {
        void OnAddClubItemObject(int club_id);
        void OnRemoveClubItemObject(int club_id);
        void OnAddApplyerInfoObject(ApplyerInfo applyInfo);
        void UpdateNews();
        void ModifyClubInfo(GameProtocol.ClubBaseInfo club_info);
        void BroadcastAdminChange();
        void BroadcastMemberChange(int club_id);
        void AdvancementClubMem(GameProtocol.AdvancementClubMem res);
        void UpdateClubGames(int club_id);
    }
    #endregion

    #region 俱乐部类型
    public enum Lobby_ClubType
    {
        Club_None,     // 没有
        Club_Have,     // 已经拥有
    }
    /// <summary>
    /// The lobby reads this when reshowing its club tab; handlers set it from the club count.
    /// </summary>
    public Lobby_ClubType curLobbyClubType = Lobby_ClubType.Club_None;
    #endregion
    #region 俱乐部基金记录信息
    /// <summary>
    /// 判断俱乐部的相关Log信息
    /// </summary>
    /// <param name="iClubID"></param>
    /// <returns></returns>
    public bool IsHvaeClubLogs(int iClubID)
    {
        // True for any stored entry, even a null list.
        bool result = false;
        if (dicClubFunOperLog != null && dicClubFunOperLog.ContainsKey(iClubID))
            result = true;
        return result;
    }

    /// <summary>
    /// 当数据有变化时修改
    /// </summary>
    /// <param name="iClubID"></param>
    /// <param name="lstLogs"></param>
    public void ChangeClubFoundLogs(int iClubID, List<GameProtocol.FundEventLog> lstLogs)
    {
        if (dicClubFunOperLog == null)
        {
            dicClubFunOperLog = new Dictionary<int, List<GameProtocol.FundEventLog>>();
            dicClubFunOperLog.Clear();
        }

        // The caller's list is sorted in place by ascending time and stored as the same object; a
        // null list is stored as null.
        if (lstLogs != null)
            lstLogs.Sort((GameProtocol.FundEventLog t1, GameProtocol.FundEventLog t2) => t1.time.CompareTo(t2.time));

        if (dicClubFunOperLog.ContainsKey(iClubID))
            dicClubFunOperLog[iClubID] = lstLogs;
        else
            dicClubFunOperLog.Add(iClubID, lstLogs);
    }
    /// <summary>
    /// 添加俱乐部基金日志
    /// </summary>
    /// <param name="iClubID">俱乐部ID</param>
    /// <param name="LogItem">对应的日志</param>
    public void AddClubFoundLog(int iClubID, GameProtocol.FundEventLog LogItem)
    {
        if (dicClubFunOperLog == null)
        {
            dicClubFunOperLog = new Dictionary<int, List<GameProtocol.FundEventLog>>();
            dicClubFunOperLog.Clear();
        }
        if (dicClubFunOperLog.ContainsKey(iClubID))
        {
            if (dicClubFunOperLog[iClubID] != null)
            {
                // Keeps at most 20 entries: at 20 or more, the oldest are cut down to 19 before
                // the new one is appended. Example: 20 stored gives 1 removed then 20; 25 stored
                // through ChangeClubFoundLogs gives 6 removed then 20.
                if (dicClubFunOperLog[iClubID].Count >= 20)
                {
                    dicClubFunOperLog[iClubID].RemoveRange(0, dicClubFunOperLog[iClubID].Count - 19);
                }
                dicClubFunOperLog[iClubID].Add(LogItem);
            }
            else
            {
                // A null list stored by ChangeClubFoundLogs is replaced with a new one holding
                // this entry.
                List<GameProtocol.FundEventLog> itemLst1 = new List<GameProtocol.FundEventLog>();
                itemLst1.Clear();
                itemLst1.Add(LogItem);
                dicClubFunOperLog[iClubID] = itemLst1;
            }
        }
        else
        {
            List<GameProtocol.FundEventLog> itemLst = new List<GameProtocol.FundEventLog>();
            itemLst.Clear();
            itemLst.Add(LogItem);
            dicClubFunOperLog.Add(iClubID, itemLst);
        }
    }


    /// <summary>
    /// 获取指定俱乐部的相关Log
    /// </summary>
    /// <param name="iClubID"></param>
    /// <returns></returns>
    public List<GameProtocol.FundEventLog> GetLogsBuClubID(int iClubID)
    {
        List<GameProtocol.FundEventLog> rtn_List = new List<GameProtocol.FundEventLog>();
        rtn_List.Clear();

        if (dicClubFunOperLog != null && dicClubFunOperLog.ContainsKey(iClubID) && dicClubFunOperLog[iClubID] != null)
        {
            // Returns a new list in reverse, newest first, since entries are stored oldest first;
            // an unknown club gives an empty list.
            for (int i = dicClubFunOperLog[iClubID].Count - 1; i >= 0; i--)
                rtn_List.Add(dicClubFunOperLog[iClubID][i]);
        }
        return rtn_List;
    }
    #endregion

    /// <summary>
    /// 工会处罚
    /// </summary>
    /// <param name="banInfo"></param>
    public void OnNoticeClubBan(GameProtocol.NoticeClubBan banInfo)
    {
        // Ban notices for clubs not stored are ignored.
        GameProtocol.ClubBaseInfo clubInfo = GetCurClubInfo(banInfo.club_id);
        if (clubInfo == null)
            return;
        bool isFounder = false;
        bool isNeedRefresh = false;

        // Notices go to the message list only when the player is the founder; the state change
        // applies for everyone.
        if (clubInfo.founder_id == AvatarUtility.GetPlayerID())
            isFounder = true;

        if (banInfo.type == 0)//取消封号
        {
            // Unban keeps only bit 0 and clears the ban bits. Example: 7 becomes 1 and 6 becomes
            // 0.
            clubInfo.achi_switch = clubInfo.achi_switch & 1;
            if (isFounder)
            {
                GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
                msg.type = GameProtocol.ClubNoticeType.CNT_LIFT_THE_BAN;//取消封号
                msg.club_name = banInfo.club_name;
                msg.club_id = banInfo.club_id;
                msg.time = Singleton<ServerTime>.Instance.CurServerTime;
                MeManager.Instance.AddMineMsg(msg);
            }
            // Unban redraws the visible lobby club tab but leaves open club forms alone.
            UILobby lobby = UIFormManager.GetForm<UILobby>();
            if (lobby != null && lobby.IsShowed() && lobby.GetCurrentLobbyChoose() == UILobby.ChooseType.CLUB)
            {
                if (ClubList.Count == 0)
                {
                    curLobbyClubType = Lobby_ClubType.Club_None;
                    lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);
                }
                else
                {
                    curLobbyClubType = Lobby_ClubType.Club_Have;
                    lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);
                }
            }
        }
        else if (banInfo.type == 1)//永久封禁
        {
            isNeedRefresh = true;
            // Sets bit 2; the club stays stored, but GetOwnSureCreateGames_ClubLst and
            // OnGetClubList treat it as banned.
            clubInfo.achi_switch = clubInfo.achi_switch | 2;
            if (isFounder)
            {
                GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
                msg.type = GameProtocol.ClubNoticeType.CNT_CLUB_BAN_FOREVER;
                msg.club_name = banInfo.club_name;
                msg.club_id = banInfo.club_id;
                msg.time = Singleton<ServerTime>.Instance.CurServerTime;
                MeManager.Instance.AddMineMsg(msg);
            }
        }
        else if (banInfo.type == 2)//临时封禁
        {
            isNeedRefresh = true;
            // Sets bit 4 and stores the expiry, which also goes into the founder's notice as
            // result.
            clubInfo.achi_switch = clubInfo.achi_switch | 4;
            clubInfo.expire_ban = banInfo.expire;
            if (isFounder)
            {
                GameProtocol.ClubNoticeMsg msg = new GameProtocol.ClubNoticeMsg();
                msg.type = GameProtocol.ClubNoticeType.CNT_CLUB_BAN_EXPIRE;
                msg.club_name = banInfo.club_name;
                msg.club_id = banInfo.club_id;
                msg.time = Singleton<ServerTime>.Instance.CurServerTime;
                msg.result = banInfo.expire;
                MeManager.Instance.AddMineMsg(msg);
            }
        }
        if (isNeedRefresh)
        {
            // Closes club forms with message 3 or 4 only for the selected club; otherwise only the
            // visible lobby club tab is redrawn.
            if (banInfo.club_id == ClubUtility.SelectClubID)//如在当期工会关闭界面
            {
                if (banInfo.type == 1)
                {
                    CloseClubsUI(3);
                }
                else if (banInfo.type == 2)
                {
                    CloseClubsUI(4, banInfo.expire);
                }
            }
            else//不再当期工会不关闭界面，回到大厅刷新俱乐部
            {
                UILobby lobby = UIFormManager.GetForm<UILobby>();
                if (lobby != null && lobby.IsShowed() && lobby.GetCurrentLobbyChoose() == UILobby.ChooseType.CLUB)
                {
                    if (ClubList.Count == 0)
                    {
                        curLobbyClubType = Lobby_ClubType.Club_None;
                        lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);
                    }
                    else
                    {
                        curLobbyClubType = Lobby_ClubType.Club_Have;
                        lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 购买俱乐部成功等做的处理
    /// </summary>
    /// <param name="logItem"></param>
    /// <param name="newBaseInfo"></param>
    public void OnBuyFoundSuccess(GameProtocol.FundEventLog logItem, GameProtocol.ClubBaseInfo newBaseInfo)
    {
        // Stores the new info and log; the fund form is updated only when it is open for the
        // selected club.
        UpdateClubData(newBaseInfo);
        AddClubFoundLog(newBaseInfo.club_id, logItem);//添加日志
        if (ClubUtility.SelectClubID == newBaseInfo.club_id)
        {
            UIClubFoundation uiFound = UIFormManager.GetForm<UIClubFoundation>();
            if (uiFound != null && uiFound.IsShowed())
                uiFound.OnBuyFoundSuccess(newBaseInfo.fund_num);
        }
    }
    /// <summary>
    /// 发送成功做相关处理
    /// </summary>
    /// <param name="logItem"></param>
    /// <param name="newBaseInfo"></param>
    public void OnSendClubFundSuccess(GameProtocol.FundEventLog logItem, GameProtocol.ClubBaseInfo newBaseInfo)
    {
        UpdateClubData(newBaseInfo);
        AddClubFoundLog(newBaseInfo.club_id, logItem);//添加日志

        GameProtocol.RoleInfoInClub memberInfo = ClubManager.Instance.GetClubMember(logItem.club_id, logItem.e_role_id);
        if (memberInfo != null)
        {
            // The log amount is added as an absolute value. Example: num -500 or 500 both add 500
            // to gold.
            memberInfo.gold += Math.Abs(logItem.num);//增加身上的基金
            ClubManager.Instance.UpdateMemberDataInClub(logItem.club_id, memberInfo);
            if (ClubUtility.SelectClubID == newBaseInfo.club_id)
            {
                UIClubFoundation uiFound = UIFormManager.GetForm<UIClubFoundation>();
                if (uiFound != null)
                    uiFound.OnSendClubFundSuccess(newBaseInfo.fund_num, memberInfo.role_id, memberInfo.gold);

                //选中同一个人，则更改信息面板上的信息
                if (ClubUtility.SelectClubRoleInfo != null && memberInfo.role_id == ClubUtility.SelectClubRoleInfo.role_id)
                {
                    ClubUtility.SelectClubRoleInfo.gold = memberInfo.gold;
                    UIMember_info memberInfo2 = GameObject.FindObjectOfType<UIMember_info>();
                    if (memberInfo2)
                        memberInfo2._Show(memberInfo2.m_type);
                }
                UITipsSuccess.OpenTipsSuccessWnd(StringUtility.Localize(30030201, "分配基金成功"), "ui_opening_check", "UIClubFoundation");//tip弹窗
            }
        }
    }

    /// <summary>
    /// 关闭俱乐部相关界面并提示：
    /// 1.俱乐部被解散 2.被移除俱乐部 3.永久封号
    /// 4.临时封号（iTime为解封时间） 5.俱乐部被封号解散
    /// </summary>
    public void CloseClubsUI(int iType, int iTime = -1)
    {
        // The selection is cleared first, whatever the type.
        ClubUtility.SelectClubID = 0;
        string strTips = string.Empty;
        // Types outside 1 to 5 leave strTips empty, so forms close without a message box.
        if (iType == 1)
            strTips = StringUtility.Localize(30030082, "俱乐部创始人解散了该俱乐部！");
        else if (iType == 2)
            strTips = StringUtility.Localize(30030083, "您被移除了俱乐部！");
        else if (iType == 3)
            strTips = StringUtility.Localize(30030209, "俱乐部已被永久封号！");
        else if (iType == 4)
        {
            System.DateTime dt = Singleton<ServerTime>.Instance.GetDateTimeByTime32(iTime);
             // The D2 formats pad hour and minute. Example: an unban time of 9:05 shows as 09:05.
             strTips = string.Format(StringUtility.Localize(30030210, "俱乐部已被封号，解封时间:{0}年{1}月{2}日 {3:D2}:{4:D2}"), dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
        }
        else if (iType == 5)
            strTips = StringUtility.Localize(30030212, "俱乐部已被解散");

        UIMember_info info = UIFormManager.GetForm<UIMember_info>();
        if (info != null && info.IsShowed() && info.m_type == 1)//关闭弹窗界面
            UIFormManager.CloseForm<UIMember_info>();
        UIFormManager.CloseForm<UIClubFoundSend>();//关闭发送基金界面
        UIFormManager.CloseForm<UIClubFoundation>();//关闭购买基金界面
        UIFormManager.CloseForm<UIHonorRule>();//关闭成就设置界面
        UIFormManager.CloseForm<UIHonorDetails>();//关闭成就详情界面
        UIFormManager.CloseForm<UIHonor>();//关闭成就界面
        UIFormManager.CloseForm<UIClubHistory>();//关闭快速历史记录界面
        UIFormManager.CloseForm<UIFastPoker>();
        UIFormManager.CloseForm<UIClub>();//关闭俱乐部显示界面
        // With no clubs left the tab switches to Club_None; with clubs left it is redrawn as
        // Club_Have only for types above 2, the ban and GM dissolve cases.
        UILobby lobby = UIFormManager.GetForm<UILobby>();
        if (lobby != null && lobby.IsShowed() && lobby.GetCurrentLobbyChoose() == UILobby.ChooseType.CLUB)
        {
            if (ClubList.Count == 0)
            {
                curLobbyClubType = Lobby_ClubType.Club_None;
                lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);
            }
            else if (iType > 2)
            {
                curLobbyClubType = Lobby_ClubType.Club_Have;
                lobby._ReShowLobbyUI(UILobby.ChooseType.CLUB);
            }
        }
        if (strTips != string.Empty)
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), strTips, null);
    }
#endregion
#endregion
}
