using System;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Clubs: made, found and joined from the club screens, their chat, games, members,
/// fund, gifts and star level. The other players are the server's "as" operator line.
/// </summary>
public class ClubJobTests
{
    static int s_Next;
    static int MyRole { get { return PlayerMain.Instance.MainRole.roleid; } }

    /// <summary>A club or user name not used before in this run (at most 16 bytes).</summary>
    static string Fresh(string stem) { return stem + (++s_Next) + (DateTime.Now.Ticks / 10000 % 10000); }

    static int ClubId(string name)
    {
        foreach (GameProtocol.ClubBaseInfo c in ClubManager.Instance.GetClubList().Values)
        {
            if (c.club_name == name) return c.club_id;
        }
        return 0;
    }

    /// <summary>The server's line for a club ("club id name founder f members id:character ...").</summary>
    static string ServerClub(string name)
    {
        foreach (string line in Game.Operator("clubs").Split('\n'))
        {
            if (line.Contains(" " + name + " founder ")) return line;
        }
        return null;
    }

    /// <summary>Another user sends a request; returns that user's role id.</summary>
    static int As(string user, string request)
    {
        string r = Game.Operator("as " + user + " " + request);
        return int.Parse(Regex.Match(r, @"role (\d+)").Groups[1].Value);
    }

    /// <summary>From the lobby, as a VIP (who may found clubs): my club made from the create page.</summary>
    internal static int CreateMyClub(string name)
    {
        Game.EnsureLobby();
        Game.Operator("vip " + MyRole + " 202 30");
        Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 202);
        Game.Run("call UILobby.OnClickClub", "call UILobby/uiClubHave.btnCreateClub",
            "set UIClub/uiCreate_Have/UICreate_Have.ClubName " + name, "call UIClub/uiCreate_Have/UICreate_Have.btnArea",
            "call \"UICity/=China mainland.OnClick\"", "call UICity/=Beijing.OnClick", "call UIClub/uiCreate_Have/UICreate_Have.btnCreate");
        Game.WaitFor(() => ClubId(name) != 0 && Game.Form<UILobby>() != null);
        return ClubId(name);
    }

    /// <summary>Opens my club's page from its lobby row, then its admin page.</summary>
    internal static void OpenAdmin(string name)
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickClub", "call UILobby/=" + name + ".BtnGoClub", "call UIClub/uiClub_chat/UIClub_Chat.btnAdmin");
        Game.WaitFor(() => Game.Show().Contains("uiClub_Admin/ul_Name: " + name));
    }

    /// <summary>Users apply and I let them in from the club's request page; returns their role ids.</summary>
    static int[] AddMembers(string club, int clubId, params string[] users)
    {
        int[] ids = new int[users.Length];
        for (int i = 0; i < users.Length; i++) ids[i] = As(users[i], "ApplyClub_Req club_id=" + clubId + " verify_msg=hi");
        OpenAdmin(club);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnApply");
        foreach (int id in ids) Game.Run("call UIClub/uiClub_Apply/UIClub_Apply.OnClickAgree " + id);
        // ...and my member list, asked for again once they are in, has them
        Game.WaitFor(() => Array.TrueForAll(ids, id => ServerClub(club).Contains(" " + id + ":3") && ClubManager.Instance.GetClubMember(clubId, id) != null));
        return ids;
    }

    /// <summary>Leaves the club (dissolving my own) through the club's exit request, back at the lobby, no longer a VIP.</summary>
    internal static void Leave(int clubId)
    {
        ClubProtocol.SendExitClub(clubId);
        Game.WaitFor(() => ClubManager.Instance.GetCurClubInfo(clubId) == null);
        NoVip();
    }

    static void NoVip()
    {
        Game.Operator("vip " + MyRole + " 201 0");
        Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 201);
        Game.EnsureLobby();
    }

    /// <summary>A room opened from my club's games page; I sit, start it and play until a hand is settled, then leave.</summary>
    static void PlayAHand(string club, string room)
    {
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickClub", "call UILobby/=" + club + ".BtnGoClubGames", "call UIClub/uiGames/UIClub_GameRoom.btnCreateGame",
            "set UIFastPoker.ipRoomName " + room, "set UIFastPoker.sdBet 0", "call UIFastPoker.OnBetValueChange", "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Game.Run("call UIGame/PlayerInfo03.OnClickPlayer", "call UIGame.OnClickSureBuyBlind");
        Game.WaitFor(() => RoomMgr.Instance.PlayerMainIsSitDown() != -1);
        Game.Run("call UIGame.OnClickStartGame");
        // my turns checked or called until the server has settled a hand
        for (int i = 0; i < 600 && ServerClub(club).Contains(" hands 0 "); i++)
        {
            if (RoomMgr.Instance.isMainRoleOper()) Game.Run("call UIGame/mPlayeRiseInfo.OnClickBtnCheckOrCheck");
            Game.Run("wait 0.1");
        }
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);
    }

    // the create page makes the club; the lobby's club list shows its row.
    [Fact]
    public void CreatedClubIsListedInTheLobby()
    {
        string name = Fresh("Aces");
        int id = CreateMyClub(name);
        Game.WaitFor(() => Game.Show().Contains("ClubName: " + name));
        Assert.Contains(" founder " + MyRole + " members " + MyRole + ":1", ServerClub(name));
        Leave(id);
    }

    // with no club cap (not VIP) the create page is refused; with one, a name and an area are asked for.
    [Fact]
    public void CreateNeedsTheCapANameAndAnArea()
    {
        Game.EnsureLobby();
        Game.Operator("vip " + MyRole + " 201 0");
        Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 201);
        Game.Run("call UILobby.OnClickClub", "call UILobby/uiClubHave.btnCreateClub");
        Assert.Equal(UITypeEnum.Create_None, ClubManager.Instance.CurClubType);
        Game.EnsureLobby();
        Game.Operator("vip " + MyRole + " 202 30");
        Game.WaitFor(() => AvatarUtility.GetPlayerVip() == 202);
        // back from the create page forgets the area chosen before
        Game.Run("call UILobby.OnClickClub", "call UILobby/uiClubHave.btnCreateClub", "call UIClub._OnBack");
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickClub", "call UILobby/uiClubHave.btnCreateClub",
            "set UIClub/uiCreate_Have/UICreate_Have.ClubName  ", "call UIClub/uiCreate_Have/UICreate_Have.btnCreate");
        Assert.Contains("lbContent: 请输入名字", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "set UIClub/uiCreate_Have/UICreate_Have.ClubName NoArea", "call UIClub/uiCreate_Have/UICreate_Have.btnCreate");
        Assert.NotNull(Game.Form<UIMessageBox>());
        Assert.Null(ServerClub("NoArea"));
        NoVip();
    }

    // a club found by name, applied to from its page; its founder's yes puts it in my list.
    [Fact]
    public void SearchApplyAndGetLetIn()
    {
        string owner = Fresh("own"), name = Fresh("Kings");
        As(owner, "CreateClub_Req name=" + name + " city=1001");
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickClub", "call UILobby/uiClubHave.btnJoinClub",
            "set UIClub/uiClub_Join/UIClub_Join.ui_Input NoSuchClub", "call UIClub/uiClub_Join/UIClub_Join.btnGoSearch");
        Game.WaitFor(() => Game.Show().Contains("没有找到相关俱乐部"));
        Game.Run("call UIMessageBox.OnClickOk", "set UIClub/uiClub_Join/UIClub_Join.ui_Input " + name, "call UIClub/uiClub_Join/UIClub_Join.btnGoSearch");
        Game.WaitFor(() => Game.Show().Contains("ul_Name: " + name));
        Game.Run("call UIClub/=" + name + ".btnSearchClubItem", "call UIClub/uiClub_Search/UIClub_SearchInfo.btnApply",
            "set UIClub/uiClub_Add/UIClub_Add.ul_Input \"let me in\"", "call UIClub/uiClub_Add/UIClub_Add.btnSendApply");
        Game.WaitFor(() => Game.Form<UIMessageBox>() != null);
        Assert.Contains("applies " + MyRole + " ", ServerClub(name));
        int clubId = int.Parse(ServerClub(name).Split(' ')[1]);
        As(owner, "VerifyJoinClub_Res code=1 club_id=" + clubId + " applyer_id=" + MyRole);
        Game.WaitFor(() => ClubId(name) == clubId);
        Assert.Contains(" " + MyRole + ":3", ServerClub(name));
        Leave(clubId);
    }

    // the request page answers each applicant; the server lets in only the one agreed to.
    [Fact]
    public void ApproveOneApplicantRefuseAnother()
    {
        string name = Fresh("Apr"), a = Fresh("ap"), b = Fresh("ap");
        int clubId = CreateMyClub(name);
        int ida = As(a, "ApplyClub_Req club_id=" + clubId + " verify_msg=hello");
        int idb = As(b, "ApplyClub_Req club_id=" + clubId + " verify_msg=hey");
        OpenAdmin(name);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnApply");
        Game.WaitFor(() => Game.Show().Contains("gridApply/" + idb + ": "));
        Game.Run("call UIClub/uiClub_Apply/UIClub_Apply.OnClickAgree " + ida, "call UIClub/uiClub_Apply/UIClub_Apply.OnClickRefuse " + idb);
        Game.WaitFor(() => Game.Show().Contains("hey  已拒绝") && Game.Show().Contains("hello  已同意"));
        string club = ServerClub(name);
        Assert.Contains(" " + ida + ":3", club);
        Assert.DoesNotContain(" " + idb + ":", club);
        Leave(clubId);
    }

    // my line goes to the club, a member's text and voice lines come back into the chat page.
    [Fact]
    public void ChatLinesReachTheClub()
    {
        string name = Fresh("Chat"), m = Fresh("ch");
        int clubId = CreateMyClub(name);
        AddMembers(name, clubId, m);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnBack", "set UIClub/uiClub_chat/UIClub_Chat.inputText \"hello all\"",
            "call UIClub/uiClub_chat/UIClub_Chat.btnSend");
        As(m, "ChatInCLub_Req club_id=" + clubId + " text=welcome");
        Game.WaitFor(() => Game.Show().Contains("goChatLeft(Clone)/mTxt: welcome"));
        Assert.Contains("goChatRight(Clone)/mTxt: hello all", Game.Show());
        Assert.Contains(" chat 2 ", ServerClub(name));
        // a voice line: its length shows, and a tap fetches the recording for playing
        string voice = Convert.ToBase64String(ChatAudioRecordCompress.CompressAudioRaw(new float[16000], 16000).ToArray());
        As(m, "ChatInCLub_Req club_id=" + clubId + " voice_len=2 voice=" + voice);
        Game.WaitFor(() => Game.Show().Contains("goChatLeft(Clone)/txtAudioLen: 2\""));
        UIClub_ChatContent item = null;
        foreach (UIClub_ChatContent c in UnityEngine.Object.FindObjectsOfType<UIClub_ChatContent>()) { if (c.mChatMsg.voice_id != 0) item = c; }
        item.OnClickAudio();
        Game.WaitFor(() => item.mChatMsg.voice != null);
        Assert.Contains(" chat 3 ", ServerClub(name));
        // my voice: the button held a second records it, released sends it
        Game.Run("call UIClub/uiClub_chat/UIClub_Chat.btnVoicePress", "wait 1", "call UIClub/uiClub_chat/UIClub_Chat.btnVoiceRelease");
        Game.WaitFor(() => Game.Show().Contains("goChatRight(Clone)/txtAudioLen: "));
        Assert.Contains(" chat 4 ", ServerClub(name));
        Leave(clubId);
    }

    // the member card promotes, demotes and kicks.
    [Fact]
    public void MemberCardPromotesDemotesAndKicks()
    {
        string name = Fresh("Mem"), m = Fresh("mb");
        int clubId = CreateMyClub(name);
        int id = AddMembers(name, clubId, m)[0];
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnMember", "call UIClub/uiClub_Member/UIClub_Member.OnClickMember " + id);
        Assert.Contains("ul_MemberID: ID:" + id, Game.Show());
        Game.Run("call UIMember_info.btnUp_Down");
        Game.WaitFor(() => ServerClub(name).Contains(" " + id + ":2"));
        Game.Run("call UIMember_info.btnUp_Down");
        Game.WaitFor(() => ServerClub(name).Contains(" " + id + ":3"));
        Game.Run("call UIMember_info.btnKick", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIMember_info>() == null);
        Assert.DoesNotContain(" " + id + ":", ServerClub(name));
        Assert.DoesNotContain("gridMember/" + id + ":", Game.Show());
        Leave(clubId);
    }

    // a gift is units of 10000 gold plus a 5% fee; too little gold is refused on the screen.
    [Fact]
    public void GiftGoldToAMember()
    {
        string name = Fresh("Gift"), m = Fresh("gf");
        int clubId = CreateMyClub(name);
        int id = AddMembers(name, clubId, m)[0];
        Game.Operator("gold " + MyRole + " 10000");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 10000);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnMember", "call UIClub/uiClub_Member/UIClub_Member.OnClickMember " + id,
            "call UIMember_info.btnPresent", "set UIPresent.inputNum 1", "call UIPresent.OnSubmit");
        Assert.Contains("lbContent: 您的财富不足！", Game.Show());
        Game.Operator("gold " + MyRole + " 30000");
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 30000);
        Game.Run("call UIMessageBox.OnClickOk", "set UIPresent.inputNum 2", "call UIPresent.OnSubmit");
        Game.WaitFor(() => Game.Show().Contains("2" + "0000金币"));
        Game.WaitFor(() => AvatarUtility.GetPlayerGold() == 9000);
        Assert.Contains("ul_Money: 30000", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "call UIMember_info.btnBack");
        Game.Operator("gold " + MyRole + " 10000");
        Leave(clubId);
    }

    // the founder buys fund with diamonds and grants part of it to a member, not more than it holds; the
    // member gets a share's gold.
    [Fact]
    public void FundBoughtAndGranted()
    {
        string name = Fresh("Fund"), m = Fresh("fd");
        int clubId = CreateMyClub(name);
        int id = AddMembers(name, clubId, m)[0];
        Game.Operator("diamond " + MyRole + " 1000");
        Game.WaitFor(() => AvatarUtility.GetPlayerJewel() == 1000);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnFund", "call UIClubFoundation.OnClickCharge", "call UIClubFoundation.OnClickRight",
            "call UIClubFoundation.OnClickBuy", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => ServerClub(name).EndsWith(" fund 2"));
        Game.WaitFor(() => AvatarUtility.GetPlayerJewel() == 800);
        Game.Run("call UIClubFoundation.OnClickBack", "call UIClubFoundation/=Player" + id + ".OnClickGrant",
            "set UIClubFoundSend.inputNum 3", "call UIClubFoundSend.OnSubmit");
        Assert.Contains("lbContent: 分配的基金数额超过了俱乐部的总基金数！", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "set UIClubFoundSend.inputNum 1", "call UIClubFoundSend.OnSubmit");
        Game.WaitFor(() => ServerClub(name).EndsWith(" fund 1"));
        // a share holds 32,800 gold, as the buy page says
        Assert.Contains(" gold 42800 ", Game.Operator("role " + id));
        Leave(clubId);
    }

    // the star page buys levels 2 and 3 with diamonds, not for gold; the page and a member see the level, and a
    // member cannot buy one.
    [Fact]
    public void StarLevelBought()
    {
        string name = Fresh("Star"), m = Fresh("st");
        int clubId = CreateMyClub(name);
        int id = AddMembers(name, clubId, m)[0];
        Game.Operator("diamond " + MyRole + " 1500");
        Game.Operator("gold " + MyRole + " 29000");
        Game.WaitFor(() => AvatarUtility.GetPlayerJewel() == 1500 && AvatarUtility.GetPlayerGold() == 29000);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnStar", "call UIClub/uiClub_Star/UIClub_Star.OnClickBuy 2");
        Game.WaitFor(() => ClubManager.Instance.GetCurClubInfo(clubId).club_lvl == 2);
        Assert.Contains("lbContent: " + ConfStore.Instance.GetClubLevelItem(2).m_Name + " bought!", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "call UIClub/uiClub_Star/UIClub_Star.OnClickBuy 3");
        Game.WaitFor(() => ClubManager.Instance.GetCurClubInfo(clubId).club_lvl == 3);
        Assert.Contains("uiClub_Star/ul_Level: " + ConfStore.Instance.GetClubLevelItem(3).m_Name, Game.Show());
        Assert.Equal(0, AvatarUtility.GetPlayerJewel());
        Assert.Equal(29000, AvatarUtility.GetPlayerGold());
        Assert.Contains(" info.club_lvl=3", Game.Operator("as " + m + " GetClubInfo_Req club_id=" + clubId));
        Game.Operator("diamond " + id + " 1000");
        Assert.Contains("StoreBuyGoods_Res code=301001", Game.Operator("as " + m + " StoreBuyGoods_Req goods_id=2 club_id=" + clubId));
        Game.Operator("gold " + MyRole + " 10000");
        Leave(clubId);
    }

    // a member leaving shows in my member list; the founder's SMS-checked exit dissolves the club.
    [Fact]
    public void MemberLeavesThenFounderDissolves()
    {
        string name = Fresh("Diss"), m = Fresh("ds");
        int clubId = CreateMyClub(name);
        int id = AddMembers(name, clubId, m)[0];
        As(m, "ExitClub_Req club_id=" + clubId);
        Game.WaitFor(() => ClubManager.Instance.GetClubMember(clubId, id) == null);
        OpenAdmin(name);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnExit", "set UIDismissClub.inputPhone 13900000000",
            "call UIDismissClub.OnClickGetVailNum", "wait 0.5", "set UIDismissClub.inputVailNum 1234", "call UIDismissClub.OnClickOk");
        Game.WaitFor(() => ServerClub(name) == null && ClubId(name) == 0);
        Game.WaitFor(() => Game.Form<UILobby>() != null);
        NoVip();
    }

    // kicked from another's club, it leaves my list and a message says so.
    [Fact]
    public void KickedFromAClubLeavesMyList()
    {
        string owner = Fresh("ko"), name = Fresh("Kick");
        As(owner, "CreateClub_Req name=" + name + " city=1001");
        int clubId = int.Parse(ServerClub(name).Split(' ')[1]);
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickClub", "call UILobby/uiClubHave.btnJoinClub",
            "set UIClub/uiClub_Join/UIClub_Join.ui_Input " + name, "call UIClub/uiClub_Join/UIClub_Join.btnGoSearch");
        Game.WaitFor(() => Game.Show().Contains("ul_Name: " + name));
        Game.Run("call UIClub/=" + name + ".btnSearchClubItem", "call UIClub/uiClub_Search/UIClub_SearchInfo.btnApply",
            "call UIClub/uiClub_Add/UIClub_Add.btnSendApply");
        Game.WaitFor(() => ServerClub(name).Contains("applies " + MyRole));
        As(owner, "VerifyJoinClub_Res code=1 club_id=" + clubId + " applyer_id=" + MyRole);
        Game.WaitFor(() => ClubId(name) == clubId);
        int news = MeManager.Instance.GetMineMsgLists().Count;
        As(owner, "KickCLub_Req club_id=" + clubId + " role_id=" + MyRole);
        Game.WaitFor(() => ClubId(name) == 0 && MeManager.Instance.GetMineMsgLists().Count == news + 1);
        Game.EnsureLobby();
    }

    // an admin opens a room from the club's games page; it is listed there and entered from it.
    [Fact]
    public void ClubRoomOpenedListedAndEntered()
    {
        string name = Fresh("Game"), room = Fresh("CR");
        int clubId = CreateMyClub(name);
        Game.Run("call UILobby.OnClickClub", "call UILobby/=" + name + ".BtnGoClubGames", "call UIClub/uiGames/UIClub_GameRoom.btnCreateGame",
            "set UIFastPoker.ipRoomName " + room, "call UIFastPoker.OnClikStartGame");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Assert.Contains("lbRoomNum: - " + name + " -", Game.Show());
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickClub", "call UILobby/=" + name + ".BtnGoClubGames");
        Game.WaitFor(() => Game.Show().Contains("ul_RoomName: " + room));
        Game.Run("call UIClub/=" + room + ".btnGame", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Form<UIGame>() != null && RoomMgr.Instance.CurrentRoomid != -1);
        Game.Run("call UIGame.MeuaItemOpertion EXITGAME");
        Game.WaitFor(() => RoomMgr.Instance.CurrentRoomid == -1);
        Leave(clubId);
    }

    // a member opens a room in my club; its row on the lobby's discover page shows the builder's uploaded
    // portrait, which the row downloads from the web stand-in into the portrait cache.
    [Fact]
    public void DiscoverRowDownloadsTheBuildersPortrait()
    {
        string name = Fresh("Face"), room = Fresh("FR"), user = "13900000071";
        int clubId = CreateMyClub(name);
        AddMembers(name, clubId, user);
        string res = Game.Operator("as " + user + " UploadingIcon_Req key=1 icon=" + Convert.ToBase64String(new byte[] { 9, 8, 7 }));
        int icon = int.Parse(Regex.Match(res, @"icon_id=(\d+)").Groups[1].Value);
        Game.Operator("as " + user + " SetRoleInfo_Req name=Face icon=" + icon);
        Game.Operator("as " + user + " CreateRoom_Req clubid=" + clubId + " options.name=" + room + " options.num=6 options.para_id=1");
        string path = PortraitManager.Instance.GetPortraitFullPath(PortraitType.Player, icon);
        Assert.False(System.IO.File.Exists(path));
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickGame", "call UILobby/uiFind.RequestFindUpdate");
        Game.WaitFor(() => Game.Show().Contains("ul_Name: " + room) && System.IO.File.Exists(path) && System.IO.File.ReadAllBytes(path).Length == 3);
        Assert.Equal(new byte[] { 9, 8, 7 }, System.IO.File.ReadAllBytes(path));
        Leave(clubId);
    }

    // a member's clubs are listed; sharing my club with someone already in it is refused on the screen.
    [Fact]
    public void PlayersClubsListedAndShareChecked()
    {
        string name = Fresh("Share"), m = Fresh("sh"), other = Fresh("Oth");
        int clubId = CreateMyClub(name);
        int id = AddMembers(name, clubId, m)[0];
        As(m, "CreateClub_Req name=" + other + " city=1001");
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnMember", "call UIClub/uiClub_Member/UIClub_Member.OnClickMember " + id,
            "call UIMember_info.btnHaveClub");
        Game.WaitFor(() => Game.Show().Contains("ul_Name: " + other));
        Assert.Contains("ul_Name: " + name, Game.Show());
        Game.Run("call UIClubList.btnBack", "wait 0.5", "call UIMember_info.btnShareClub", "call UIClubList/=" + name + ".btnClubItem");
        Assert.Contains("lbContent: 玩家已在该俱乐部中！", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "call UIClubList.btnBack", "wait 0.5", "call UIMember_info.btnBack", "wait 0.5");
        Assert.Null(Game.Form<UIMember_info>());
        Leave(clubId);
    }
    // the info page saves area and intro; renaming costs diamonds and an empty name is refused.
    [Fact]
    public void InfoEditedAndClubRenamed()
    {
        string name = Fresh("Info"), renamed = Fresh("Ren");
        int clubId = CreateMyClub(name);
        OpenAdmin(name);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnInfo", "set UIClub/uiClub_info/UIClub_InfoEdit.ClubAbout \"Friday games\"",
            "call UIClub/uiClub_info/UIClub_InfoEdit.btnArea", "call \"UICity/=China mainland.OnClick\"", "call UICity/=Shanghai.OnClick",
            "call UIClub/uiClub_info/UIClub_InfoEdit.btnSave");
        Game.WaitFor(() => ClubManager.Instance.GetCurClubInfo(clubId).intro == "Friday games");
        Assert.Equal(ConfCity.Instance.GetCityIDByName("Shanghai"), ClubManager.Instance.GetCurClubInfo(clubId).club_city);
        Game.Operator("diamond " + MyRole + " 100");
        Game.WaitFor(() => AvatarUtility.GetPlayerJewel() == 100);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnInfo", "call UIClub/uiClub_info/UIClub_InfoEdit.OpenReviseClubName",
            "set UIClub/uiClub_info/UIClub_InfoEdit.in_ReviseClubName  ", "call UIClub/uiClub_info/UIClub_InfoEdit.OnReviseClubName");
        Assert.Contains("lbContent: 请输入名字", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "set UIClub/uiClub_info/UIClub_InfoEdit.in_ReviseClubName " + renamed,
            "call UIClub/uiClub_info/UIClub_InfoEdit.OnReviseClubName");
        Game.WaitFor(() => ServerClub(renamed) != null && Game.Form<UIMessageBox>() != null);
        Game.Run("call UIMessageBox.OnClickOk");
        Assert.Contains("uiClub_info/uL_ClubName: " + renamed, Game.Show());
        Assert.Equal(50, AvatarUtility.GetPlayerJewel());
        Leave(clubId);
    }

    // a club ban closes the open club page with its notice box; lifting it lets the club be opened again.
    [Fact]
    public void BannedClubCannotBeOpenedUntilLifted()
    {
        string name = Fresh("Ban");
        int clubId = CreateMyClub(name);
        OpenAdmin(name);
        Game.Operator("ban " + clubId + " 1");
        Game.WaitFor(() => Game.Form<UIClub>() == null && Game.Form<UIMessageBox>() != null);
        Assert.Contains("俱乐部已被永久封号！", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk");
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickClub", "call UILobby/=" + name + ".BtnGoClub");
        Assert.Null(Game.Form<UIClub>());
        Game.Operator("ban " + clubId + " 0");
        Game.WaitFor(() => (ClubManager.Instance.GetCurClubInfo(clubId).achi_switch & 6) == 0);
        Game.EnsureLobby();
        Game.Run("call UILobby.OnClickClub", "call UILobby/=" + name + ".BtnGoClub");
        Assert.NotNull(Game.Form<UIClub>());
        Leave(clubId);
    }

    // the formula saved on the rule page (a hand count of 0 refused there) reaches the members; hands then played
    // in the club's room earn points by it on the board; clearing the board zeroes them.
    [Fact]
    public void HonourPointsCountedByTheSavedFormula()
    {
        string name = Fresh("Hon"), m = Fresh("hn"), room = Fresh("HR");
        int clubId = CreateMyClub(name);
        int id = AddMembers(name, clubId, m)[0];
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnHonor", "call UIHonor.OnClickRule");
        Game.WaitFor(() => Game.Show().Contains("ipHands: 100"));
        Game.Run("set UIHonorRule.ipHands 0", "call UIHonorRule.OnClickSave");
        Assert.Contains("lbContent: The way points are counted is not right!", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "set UIHonorRule.ipHands 1", "set UIHonorRule.ipHandAchi 3", "call UIHonorRule.OnClickSave");
        Game.WaitFor(() => Game.Operator("as " + m + " GetClubAchievementCalcFormula_Req club_id=" + clubId).Contains(" formula.hands=1 formula.hand_achievements=3"));
        PlayAHand(name, room);
        OpenAdmin(name);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnHonor");
        Game.WaitFor(() => ClubManager.Instance.GetClubMemberHonor(clubId, MyRole).hands > 0);
        GameProtocol.ClubAchievementInfo mine = ClubManager.Instance.GetClubMemberHonor(clubId, MyRole);
        Assert.Equal(3 * mine.hands, mine.achievements);
        Assert.Contains("goMemberItem(Clone): Player" + id + "  0  0", Game.Show());
        Game.Run("call UIHonor.OnClickEmpty", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Show().Contains("goMemberItem(Clone): " + ClubManager.Instance.GetClubMember(clubId, MyRole).role_name + "  0  0"));
        Game.Run("call UIHonor.OnClickClose");
        Leave(clubId);
    }

    // the founder adjusts a member's points from the member's details (a 0 is refused there); the member's
    // points show the change.
    [Fact]
    public void HonourPointsAdjustedForAMember()
    {
        string name = Fresh("Adj"), m = Fresh("aj");
        int clubId = CreateMyClub(name);
        int id = AddMembers(name, clubId, m)[0];
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnMember", "call UIClub/uiClub_Member/UIClub_Member.OnClickMember " + id, "call UIMember_info.btnHonor");
        Game.WaitFor(() => Game.Show().Contains("lbName: Player" + id));
        Game.Run("set UIHonorDetails.ipModify 0", "call UIHonorDetails.OnClickModify");
        Assert.Contains("lbContent: Wrong number of achievement points!", Game.Show());
        Game.Run("call UIMessageBox.OnClickOk", "set UIHonorDetails.ipModify 7", "call UIHonorDetails.OnClickModify");
        Game.WaitFor(() => Game.Show().Contains("lbAchievements: 7"));
        Game.Run("set UIHonorDetails.ipModify -2", "call UIHonorDetails.OnClickModify");
        Game.WaitFor(() => Game.Show().Contains("lbAchievements: 5"));
        Assert.Contains(" infos.achievements=5 infos.all_achievements=5 infos.modify_achievements=5", Game.Operator("as " + m + " GetClubRoleAchievement_Req club_id=" + clubId + " role_id=" + id));
        Game.Run("call UIHonorDetails.OnClickClose", "wait 0.5", "call UIMember_info.btnBack", "wait 0.5");
        Leave(clubId);
    }

    // a shared club opened from its message; its page asks to join.
    [Fact]
    public void SharedClubOpenedFromTheMessage()
    {
        string owner = Fresh("so"), name = Fresh("Shr");
        As(owner, "CreateClub_Req name=" + name + " city=1001");
        int clubId = int.Parse(ServerClub(name).Split(' ')[1]);
        Game.EnsureLobby();
        As(owner, "ShareClub_Req role_id=" + MyRole + " club_id=" + clubId);
        Game.Run("call UILobby.OnClickMe", "call UILobby/uiSubMe.OnClickMePage 0");
        Game.WaitFor(() => Game.Show().Contains("ul_ClubName: " + name));
        Game.Run("call UIMe/=" + name + ".BtnFind");
        Game.WaitFor(() => Game.Show().Contains("uiClub_Search/ul_ID: " + clubId));
        Game.Run("call UIClub/uiClub_Search/UIClub_SearchInfo.btnApply", "call UIClub/uiClub_Add/UIClub_Add.btnSendApply");
        Game.WaitFor(() => ServerClub(name).Contains("applies " + MyRole));
        Game.EnsureLobby();
    }

    // a hand played in a club room makes its seven-day row, its detail and the month's summary.
    [Fact]
    public void ClubHistoryListsTheRoomPlayed()
    {
        string name = Fresh("Hist"), room = Fresh("HR");
        int clubId = CreateMyClub(name);
        PlayAHand(name, room);
        OpenAdmin(name);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnHistory");
        Game.WaitFor(() => Game.Show().Contains("lbRoomName: " + room));
        Assert.Contains("lbHandsNum: 1", Game.Show());
        // the row's detail is the game's statistics
        Game.Run("call UIClubHistory/=" + room + ".OnBtnReqDetail");
        Game.WaitFor(() => Game.Form<UIStatistics>() != null);
        // the month's summary counts the game and its hand
        Game.Run("call UIStatistics.OnClose", "call UIClubHistory.btnOldMonthHistory");
        Game.WaitFor(() => Game.Show().Contains("goProfitLoss(Clone)/ul_Games: 1"));
        Assert.Contains("goProfitLoss(Clone)/ul_Hands: 1", Game.Show());
        Leave(clubId);
    }
    // an SNG played to its end in a club makes its seven-day SNG row and the month's SNG summary.
    [Fact]
    public void ClubHistoryListsTheSngPlayed()
    {
        string name = Fresh("SHist"), game = Fresh("SG");
        int clubId = CreateMyClub(name);
        Game.Operator("gold " + MyRole + " 100000");
        Game.Run("call UILobby.OnClickClub", "call UILobby/=" + name + ".BtnGoClubGames", "call UIClub/uiGames/UIClub_GameRoom.btnCreateGame",
            "call UIFastPoker.OnChooseSNGGame", "set UIFastPoker.ipRoomName " + game, "set UIFastPoker/goSNG.ipStartNumber 2",
            "call UIFastPoker/goSNG.OnIPTableNumberChange", "call UIFastPoker/goSNG.OnClickCreateSNGGame");
        Game.WaitFor(() => Game.Form<UISNGWait>() != null);
        Game.Run("call UISNGWait.OnClickEnter", "call UIMessageBox.OnClickOk");
        Game.WaitFor(() => Game.Show().Contains("lbbtnEnter: 取消报名"));
        Game.Run("call UIMessageBox.OnClickOk");
        Game.Operator("join " + GameMgr.Instance.GetCurGameIDX);
        // all in whenever it is my turn, until the results
        for (int i = 0; i < 300 && Game.Form<UISNGend>() == null; i++)
        {
            GameProtocol.PosInfo_Match mine = GameMgr.Instance.GetMainRolePosInfo;
            if (mine != null && GameMgr.Instance.iCurrOperPosIDX == mine.pos_id) Game.Run("call UIGame.SendMessage ALL_IN 100000");
            Game.Run("wait 0.3");
        }
        Game.WaitFor(() => Game.Form<UISNGend>() != null, 30);
        OpenAdmin(name);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnHistory", "set UIClubHistory.sdGameType 0.5", "call UIClubHistory.OnEndGameTypeChoose");
        Game.WaitFor(() => Game.Show().Contains("lbRoomName: " + game));
        Assert.Contains("lbBonus: 2000", Game.Show());
        Game.Run("call UIClubHistory.btnOldMonthHistory");
        Game.WaitFor(() => Game.Show().Contains("goProfitLoss(Clone)/ul_Games: 1"));
        Assert.Contains("goProfitLoss(Clone)/ul_Ponds: 2000", Game.Show());
        Game.Run("call UIClubHistory.OnClose");
        Leave(clubId);
    }
    // an application made while the founder was signed out waits on the request page at the next sign-in.
    [Fact]
    public void ApplicationMadeWhileAwayWaitsForTheFounder()
    {
        string name = Fresh("Away"), a = Fresh("aw");
        int clubId = CreateMyClub(name);
        MELVARIO.Instance.MELVARIOLogout();
        Game.WaitFor(() => Game.Form<UILogin>() != null);
        int id = As(a, "ApplyClub_Req club_id=" + clubId + " verify_msg=later");
        Game.EnsureLobby();
        Game.WaitFor(() => ClubId(name) == clubId);
        OpenAdmin(name);
        Game.Run("call UIClub/uiClub_Admin/UIClub_Admin.btnApply");
        Game.WaitFor(() => Game.Show().Contains("gridApply/" + id + ": Player" + id + "  later"));
        Leave(clubId);
    }
}
