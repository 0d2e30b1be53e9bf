// Stands in for the game's server: the smaller table and club requests (discover list, locked rooms,
// kicks and bans, table chat and actions, think-time delays, peeking at the board, SNG pause, club
// renaming, sharing and records).
using System;
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    public partial class World
    {
        void RegisterMore()
        {
            On<GetDiscoverRuning_Req>(OnGetDiscover);
            On<ChatInTable_Req>(OnChatInTable);
            On<SendActonInTable_Req>(OnSendAction);
            On<SendFaceInTable_Req>(OnSendFace);
            On<CancelAutoOper_Req>(OnCancelAuto);
            On<SuspendGame_Req>(OnSuspendGame);
            On<RestartGame_Req>(OnRestartGame);
            On<ApplyDelay_Req>(OnApplyDelay);
            On<ApplyExtend_Req>(OnApplyExtend);
            On<ShowPubPoker_Req>(OnShowPubPoker);
            On<ModifyClubName_Req>(OnModifyClubName);
            On<ShareClub_Req>(OnShareClub);
            On<GetClubHistoryRecord_Req>(OnGetClubHistory);
            On<GetClubHistoryRecordGeneral_Req>(OnGetClubHistoryGeneral);
            On<ApplyMaxBuy_Req>(OnApplyMaxBuy);
            On<ApplyMaxBuyToHouseOwner_Res>(OnApplyMaxBuyAnswer);
            On<ApplyEnterRoom_Res>((s, r, f) => AnswerEnter(r.applyer_id, r.code == 1, s.Role.Id));
            On<HOSetRoleMaxBuy_Req>(OnSetRoleMaxBuy);
            On<ChangeRoomSetup_Req>(OnChangeRoomSetup);
            On<HODelayGame_Req>(OnHODelayGame);
            On<ChooseStraddle_Req>(OnChooseStraddle);
            On<InsertBlackList_Req>(OnInsertBlackList);
            On<BuilderSetBan_Req>(OnBuilderSetBan);
            On<BuilderSetGlobalBan_Req>(OnBuilderSetGlobalBan);
            On<ConsumeProp_Req>(OnConsumeProp);
            On<ClubNoticSelfHelp_Req>(OnClubNotice);
            On<ClubBuyFund_Req>(OnClubBuyFund);
            On<SendClubFund_Req>(OnSendClubFund);
            On<GetClubFund_Req>((s, r, f) => { Club c = ClubOf(r.club_id); var res = new GetClubFund_Res { code = c == null ? 301001 : 0, club_id = r.club_id }; if (c != null) res.fund_events.AddRange(c.FundLog); s.Send(res); });
            On<GetClubAchievement_Req>(OnGetClubAchievement);
            On<GetClubRoleAchievement_Req>((s, r, f) => { Club c = ClubOf(r.club_id); s.Send(new GetClubRoleAchievement_Res { code = c == null ? 301001 : 0, role_id = r.role_id, infos = c == null ? null : Achievement(c, r.role_id) }); });
        }

        /// <summary>Requests to enter a locked room: applicant role id -> room id.</summary>
        readonly Dictionary<int, int> m_enterApplies = new Dictionary<int, int>();

        /// <summary>
        /// A role kicked from the room is kept out (202025). A locked room (stranger limit) lets in its owner,
        /// those already in it and its club's members; anyone else is asked for (ApplyEnterRoom_Req to the
        /// owner) and told to wait (202023).
        /// </summary>
        bool AskToEnter(Session s, Room room)
        {
            RoleInfoInRoom me = InRoom(room, s.Role.Id);
            if (me != null && (me.ban & 1) != 0) { s.Send(new EnterGame_Res { code = 202025 }); return true; }
            Club c = ClubOf(room.ClubId);
            if (!room.Opt.stranger || room.OwnerId == s.Role.Id || InRoom(room, s.Role.Id) != null || (c != null && c.Members.ContainsKey(s.Role.Id))) return false;
            m_enterApplies[s.Role.Id] = room.Id;
            SendTo(room.OwnerId, new ApplyEnterRoom_Req { room_id = room.Id, room_name = room.Opt.name, applyer_id = s.Role.Id, applyer_name = s.Role.Name }, room.Id);
            s.Send(new EnterGame_Res { code = 202023 });
            return true;
        }

        /// <summary>Operator "admit roleid yes|no": the owner's answer to a request to enter, given for the owner.</summary>
        string AnswerEnter(string[] w)
        {
            int id;
            return (w.Length < 2 || !int.TryParse(w[0], out id) ? null : AnswerEnter(id, w[1] == "yes", 0)) ?? "no request from that role";
        }

        /// <summary>
        /// The owner's answer to a request to enter (ApplyEnterRoom_Res, code 1 yes; owner 0: the operator's):
        /// on yes the role is let into the room. The applicant is told either way (ApplyEnterRoom). Null when the
        /// role asked that owner for nothing.
        /// </summary>
        string AnswerEnter(int id, bool yes, int owner)
        {
            int roomId;
            Room room;
            if (!m_enterApplies.TryGetValue(id, out roomId) || !Rooms.TryGetValue(roomId, out room) || (owner != 0 && room.OwnerId != owner)) return null;
            m_enterApplies.Remove(id);
            Role r = GetRole(id);
            if (yes && InRoom(room, id) == null)
            {
                room.Info.roleinfo.Add(NewInRoom(id, r.Name, r.Icon));
                InRoom(room, id).maxbuy = MaxBuy(room);
                ToRoom(room, new EnterRoom { info = room.Info }, id);
            }
            SendTo(id, new ApplyEnterRoom { code = yes ? 0 : 202024, room_id = room.Id }, room.Id);
            return (yes ? "admitted " : "refused ") + id + " to room " + room.Id;
        }

        /// <summary>Operator "timeup code": the room's time runs out now; a hand being played is finished first.</summary>
        string TimeUp(string rest)
        {
            int code;
            Room room = int.TryParse(rest, out code) ? FindByInvitation(code) : null;
            if (room == null) return "no such room";
            room.Info.baseinfo.endtime = Now;
            if (!room.Started) NotStarted(room);
            else if (!room.InHand) CloseRoom(room);
            return "room " + room.Id + " time up";
        }

        /// <summary>A fee from cfg_fee (1 club notice, 2 a look at data, 3 a share of club fund) times n.</summary>
        int Fee(Role r, int id, int n)
        {
            string[] row = Config.Rows("cfg_fee.txt").Find(x => Config.Int(x, 0) == id);
            if (row == null) return 0;
            return Pay(r, Config.Int(row, 1), Config.Int(row, 2) * n) ? 0 : ShortCode(Config.Int(row, 1));
        }

        void OnConsumeProp(Session s, ConsumeProp_Req req, Frame f)
        {
            int code = Fee(s.Role, req.type == ConsumeWealthType.SELF_CLUB_NOTICE_TYPE ? 1 : 2, 1);
            s.Send(new ConsumeProp_Res { code = code, type = req.type }, f.Room);
        }

        /// <summary>A paid notice from a club's founder or manager to every member's message list.</summary>
        void OnClubNotice(Session s, ClubNoticSelfHelp_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (!IsManager(c, s.Role.Id)) { s.Send(new ClubNoticSelfHelp_Res { code = 301001 }); return; }
            int code = Fee(s.Role, 1, 1);
            if (code == 0)
            {
                foreach (int id in c.Members.Keys) Notify(id, new ClubNoticeMsg { club_id = c.Id, club_name = c.Info.club_name, type = ClubNoticeType.CNT_OTHER_NOTICE, notification = req.info, time = Now });
            }
            s.Send(new ClubNoticSelfHelp_Res { code = code });
        }

        /// <summary>The founder buys fund shares: each costs cfg_fee row 3 and adds its count to the fund.</summary>
        void OnClubBuyFund(Session s, ClubBuyFund_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (c == null || c.Info.founder_id != s.Role.Id || req.part_num <= 0) { s.Send(new ClubBuyFund_Res { code = 301001 }); return; }
            int code = Fee(s.Role, 3, req.part_num);
            if (code != 0) { s.Send(new ClubBuyFund_Res { code = code }); return; }
            string[] row = Config.Rows("cfg_fee.txt").Find(x => Config.Int(x, 0) == 3);
            int add = req.part_num * (row == null ? 1 : Config.Int(row, 3));
            c.Info.fund_num += add;
            var log = new FundEventLog { time = Now, club_id = c.Id, e_role_id = s.Role.Id, e_role_name = s.Role.Name, num = add, e_class_type = EventClassType.CLUB_CREATER_BUY_FUND };
            c.FundLog.Add(log);
            s.Send(new ClubBuyFund_Res { code = 0, fund_event = log, clubinfo = c.Info });
        }

        /// <summary>Gold in one fund share, as the buy page tells the buyer (LocalizeText 30030194: 3.28万).</summary>
        const int FundShareGold = 32800;

        /// <summary>The founder hands fund shares to a member, who gets their gold and a message.</summary>
        void OnSendClubFund(Session s, SendClubFund_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            RoleInfoInClub m;
            if (c == null || c.Info.founder_id != s.Role.Id || !c.Members.TryGetValue(req.gain_rid_id, out m) || req.send_num <= 0 || req.send_num > c.Info.fund_num)
            {
                s.Send(new SendClubFund_Res { code = 301001 });
                return;
            }
            c.Info.fund_num -= req.send_num;
            Role to = GetRole(m.role_id);
            SetProp(to, PropGold, to.Info.roletreasure.gold + req.send_num * FundShareGold, PropsChangeCause.PROPS_SEND_FUND);
            m.gold = to.Info.roletreasure.gold;
            Notify(m.role_id, new ClubNoticeMsg { club_id = c.Id, club_name = c.Info.club_name, type = ClubNoticeType.CNT_GAIN_FUND, result = req.send_num, time = Now });
            var log = new FundEventLog { time = Now, club_id = c.Id, e_role_id = m.role_id, e_role_name = m.role_name, num = req.send_num, e_class_type = EventClassType.CLUB_CREATER_SEND_FUND };
            c.FundLog.Add(log);
            s.Send(new SendClubFund_Res { code = 0, fund_event = log, clubinfo = c.Info });
        }

        /// <summary>A member's hands and points in the club, counted as its rooms' hands are played (ClubHandPlayed).</summary>
        ClubAchievementInfo Achievement(Club c, int roleId)
        {
            ClubAchievementInfo a;
            if (!c.Achis.TryGetValue(roleId, out a))
                c.Achis[roleId] = a = new ClubAchievementInfo { role_id = roleId, start_time = c.Info.create_time, gainInfo = new ClubAchievementGainInfo(), modifyInfo = new ClubAchievementModifyInfo() };
            return a;
        }

        void OnGetClubAchievement(Session s, GetClubAchievement_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            var res = new GetClubAchievement_Res { code = c == null ? 301001 : 0, club_id = req.club_id };
            // with the switch off a plain member sees only its own
            if (c != null) foreach (int id in c.Members.Keys) { if (c.AchiOpen || id == s.Role.Id || IsManager(c, s.Role.Id)) res.infos.Add(Achievement(c, id)); }
            s.Send(res);
        }

        /// <summary>Chips bought in, hands and games in the club's rooms by month.</summary>
        void OnGetClubHistoryGeneral(Session s, GetClubHistoryRecordGeneral_Req req, Frame f)
        {
            var res = new GetClubHistoryRecordGeneral_Res { code = ClubOf(req.club_id) == null ? 301001 : 0, club_id = req.club_id, type = req.type };
            var months = new Dictionary<int, ClubRecordGeneral>();
            foreach (Room room in Rooms.Values)
            {
                if (room.ClubId != req.club_id || room.Hands.Count == 0 || req.type != MatchType.MT_TD) continue;
                DateTime d = DateTimeOffset.FromUnixTimeSeconds(room.Info.baseinfo.starttime).UtcDateTime;
                ClubRecordGeneral g;
                if (!months.TryGetValue(d.Year * 100 + d.Month, out g)) months[d.Year * 100 + d.Month] = g = new ClubRecordGeneral { year = d.Year, month = d.Month };
                int bought = 0;
                foreach (RoleInfoInRoom r in room.Info.roleinfo) bought += r.total;
                if (room.Opt.game_type == GameType.GT_HOLDEM) { g.jettons_holdem += bought; g.hands_holdem += room.Hands.Count; g.games_holdem++; }
                else if (room.Opt.game_type == GameType.GT_PLO) { g.jettons_plo += bought; g.hands_plo += room.Hands.Count; g.games_plo++; }
                else { g.jettons_nlo += bought; g.hands_nlo += room.Hands.Count; g.games_nlo++; }
            }
            res.info.AddRange(months.Values);
            // SNG games finished in the club: games, entrants and entry fees pooled, by month.
            var sngs = new Dictionary<int, ClubRecordGeneral_SNG>();
            foreach (Game sg in Games.Values)
            {
                if (sg.ClubId != req.club_id || sg.Status != GameStatus_Match.GSM_FINISH || req.type != MatchType.MT_SNG) continue;
                DateTime d = DateTimeOffset.FromUnixTimeSeconds(sg.StartT).UtcDateTime;
                ClubRecordGeneral_SNG g;
                if (!sngs.TryGetValue(d.Year * 100 + d.Month, out g)) sngs[d.Year * 100 + d.Month] = g = new ClubRecordGeneral_SNG { year = d.Year, month = d.Month };
                if (sg.Opt.tp_type == TP_Type.TP_TEXAS) { g.num_holdem++; g.player_holdem += sg.Players.Count; g.pond_holdem += sg.Fee * sg.Players.Count; }
                else { g.num_plo++; g.player_plo += sg.Players.Count; g.pond_plo += sg.Fee * sg.Players.Count; }
            }
            res.info_sng.AddRange(sngs.Values);
            s.Send(res, f.Room);
        }

        /// <summary>Requests for a higher buy-in limit waiting for the owner's answer: room id and role id.</summary>
        readonly HashSet<KeyValuePair<int, int>> m_maxBuyApplies = new HashSet<KeyValuePair<int, int>>();

        /// <summary>
        /// A player asks for a higher buy-in limit; the owner is asked (code 202022) unless the
        /// player is the owner.
        /// </summary>
        void OnApplyMaxBuy(Session s, ApplyMaxBuy_Req req, Frame f)
        {
            Room room = RoomOf(f);
            RoleInfoInRoom me = room == null ? null : InRoom(room, s.Role.Id);
            if (me == null) { s.Send(new ApplyMaxBuy_Res { code = 202001 }, f.Room); return; }
            if (room.OwnerId == s.Role.Id)
            {
                me.maxbuy = req.newMax;
                s.Send(new ApplyMaxBuy_Res { code = 0, newMax = req.newMax, room_name = room.Opt.name }, room.Idx);
                return;
            }
            m_maxBuyApplies.Add(new KeyValuePair<int, int>(room.Id, s.Role.Id));
            SendTo(room.OwnerId, new ApplyMaxBuyToHouseOwner_Req { room_name = room.Opt.name, applyerid = s.Role.Id, name = s.Role.Name, newMax = req.newMax, curMax = me.maxbuy, curBuy = me.total }, room.Idx);
            s.Send(new ApplyMaxBuy_Res { code = 202022, newMax = req.newMax, room_name = room.Opt.name }, room.Idx);
        }

        /// <summary>
        /// The owner's answer to a request for a higher buy-in limit (code 1 gives newMax, 0 refuses), passed on
        /// to the asker as the answer to its request (202026 when refused).
        /// </summary>
        void OnApplyMaxBuyAnswer(Session s, ApplyMaxBuyToHouseOwner_Res res, Frame f)
        {
            Room room = RoomOf(f);
            RoleInfoInRoom who = room == null || room.OwnerId != s.Role.Id ? null : InRoom(room, res.applyerid);
            if (who == null || !m_maxBuyApplies.Remove(new KeyValuePair<int, int>(room.Id, res.applyerid))) return;
            if (res.code == 1) who.maxbuy = res.newMax;
            SendTo(res.applyerid, new ApplyMaxBuy_Res { code = res.code == 1 ? 0 : 202026, newMax = who.maxbuy, room_name = room.Opt.name }, room.Idx);
        }

        void OnSetRoleMaxBuy(Session s, HOSetRoleMaxBuy_Req req, Frame f)
        {
            Room room = RoomOf(f);
            RoleInfoInRoom who = room == null ? null : InRoom(room, req.role_id);
            if (who == null || room.OwnerId != s.Role.Id) { s.Send(new HOSetRoleMaxBuy_Res { code = 202003, role_id = req.role_id }, f.Room); return; }
            who.maxbuy = req.new_maxbuy;
            s.Send(new HOSetRoleMaxBuy_Res { code = 0, role_id = req.role_id, new_maxbuy = req.new_maxbuy }, room.Idx);
            SendTo(req.role_id, new HOSetRoleMaxBuy { new_maxbuy = req.new_maxbuy }, room.Idx);
        }

        void OnChangeRoomSetup(Session s, ChangeRoomSetup_Req req, Frame f)
        {
            Room room = RoomOf(f);
            if (room == null || room.OwnerId != s.Role.Id) return;
            foreach (ChangRoomSetupNode n in req.node)
            {
                switch (n.type)
                {
                    case ChangRoomSetupType.CRST_IP_LIMIT: room.Opt.ip_limit = n.value != 0; break;
                    case ChangRoomSetupType.CRST_GPS_LIMIT: room.Opt.gps_limit = n.value != 0; break;
                    case ChangRoomSetupType.CRST_ANTE: room.Opt.ante = n.value; break;
                    case ChangRoomSetupType.CRST_STRADDLE: room.Opt.straddle = n.value != 0; break;
                    case ChangRoomSetupType.CRST_MAX_BUY: room.Opt.max_buy = n.value; break;
                    case ChangRoomSetupType.CRST_DEUCE_SEVEN: room.Opt.deuce_seven = n.value != 0; break;
                    case ChangRoomSetupType.CRST_AUTO_MUCK: room.Opt.auto_muck = n.value != 0; break;
                }
            }
            var res = new ChangeRoomSetup_Res();
            res.node.AddRange(req.node);
            s.Send(res, room.Idx);
            var b = new ChangeRoomSetup();
            b.node.AddRange(req.node);
            ToRoom(room, b, s.Role.Id);
        }

        /// <summary>The host lengthens the room by the minutes asked, for the gold of the cfg_delaygame row of its small blind.</summary>
        void OnHODelayGame(Session s, HODelayGame_Req req, Frame f)
        {
            Room room = RoomOf(f);
            if (room == null || room.Closed || req.minute <= 0) { s.Send(new HODelayGame_Res { code = 202030 }, f.Room); return; }
            if (room.OwnerId != s.Role.Id) { s.Send(new HODelayGame_Res { code = 202003 }, room.Id); return; }
            string[] row = Config.Rows("cfg_delaygame.txt").Find(r => Config.Int(r, 0) == room.Small);
            if (row != null && !Pay(s.Role, (int)PropGold, Config.Int(row, 2))) { s.Send(new HODelayGame_Res { code = ShortCode((int)PropGold) }, room.Id); return; }
            room.Opt.time += req.minute;
            if (room.Info.baseinfo.endtime > 0) room.Info.baseinfo.endtime += req.minute * 60;
            s.Send(new HODelayGame_Res { code = 0, minute = req.minute, new_timeout = room.Info.baseinfo.endtime }, room.Id);
            ToRoom(room, new HODelayGame { minute = req.minute, new_timeout = room.Info.baseinfo.endtime }, s.Role.Id);
        }

        /// <summary>A straddle for the next hand, posted there if the seat is first after the big blind.</summary>
        void OnChooseStraddle(Session s, ChooseStraddle_Req req, Frame f)
        {
            Room room = RoomOf(f);
            PosInfo pos = room == null ? null : SeatOf(room, s.Role.Id);
            if (pos == null || !room.Opt.straddle) { s.Send(new ChooseStraddle_Res { code = 202004 }, f.Room); return; }
            room.StraddleRole = s.Role.Id;
            s.Send(new ChooseStraddle_Res { code = 0 }, room.Idx);
            ToRoom(room, new ChooseStraddle { pos = pos.posid }, s.Role.Id);
        }

        void OnInsertBlackList(Session s, InsertBlackList_Req req, Frame f)
        {
            Room room = RoomOf(f);
            RoleInfoInRoom who = room == null ? null : InRoom(room, req.roleid);
            if (who == null || room.OwnerId != s.Role.Id) { s.Send(new InsertBlackList_Res { code = 202003, roleid = req.roleid }, f.Room); return; }
            who.ban = req.ban;
            s.Send(new InsertBlackList_Res { code = 0, roleid = req.roleid, ban = req.ban, time = Now }, room.Idx);
            ToRoom(room, new InsertBlackList { roleid = req.roleid, ban = req.ban, time = Now }, s.Role.Id);
            if ((req.ban & 3) != 0) PutOut(room, req.roleid, (req.ban & 1) != 0);
        }

        /// <summary>
        /// A role kicked (ban 1) or barred from seats (ban 2) leaves its seat, a hand going on without it;
        /// a kicked one is sent out of the room too, and stays on its list of bans.
        /// </summary>
        void PutOut(Room room, int roleId, bool kick)
        {
            PosInfo pos = SeatOf(room, roleId);
            bool wasActor = pos != null && room.InHand && room.Info.game.position == pos.posid;
            if (pos != null)
            {
                Vacate(room, pos);
                ToRoom(room, new OperOption { roleid = roleId, type = OptionType.STAND, time = Now }, roleId);
            }
            if (kick) SendTo(roleId, new OperOption { roleid = roleId, type = OptionType.EXIT, time = Now }, room.Idx);
            if (room.InHand && (wasActor || InHandCount(room) < 2)) NextTurn(room, false);
        }

        void OnBuilderSetBan(Session s, BuilderSetBan_Req req, Frame f)
        {
            Game g = GameOf(f);
            PlayerInfo_Item p = g == null ? null : g.Player(req.role_id);
            if (p == null || g.CreatorId != s.Role.Id) { s.Send(new BuilderSetBan_Res { code = 207013, role_id = req.role_id }, f.Room); return; }
            p.ban = req.ban;
            s.Send(new BuilderSetBan_Res { code = 0, role_id = req.role_id, ban = req.ban }, g.Idx);
            SendTo(req.role_id, new BuilderSetBan { ban = req.ban }, g.Idx);
        }

        void OnBuilderSetGlobalBan(Session s, BuilderSetGlobalBan_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null || g.CreatorId != s.Role.Id) { s.Send(new BuilderSetGlobalBan_Res { code = 207013 }, f.Room); return; }
            g.GlobalBan = req.ban;
            s.Send(new BuilderSetGlobalBan_Res { code = 0, ban = req.ban }, g.Idx);
            ToGame(g, new BuilderSetGlobalBan { ban = req.ban }, s.Role.Id);
        }

        /// <summary>Pays a cost of the given balance kind (the config's 100001 gold / 100002 diamond); false when short.</summary>
        bool Pay(Role r, int type, int cost)
        {
            if (cost <= 0) return true;
            PropsType t = (PropsType)type;
            if (GetProp(r, t) < cost) return false;
            SetProp(r, t, GetProp(r, t) - cost, (PropsChangeCause)2);
            return true;
        }

        int ShortCode(int type) { return (PropsType)type == PropGold ? 500001 : 500002; }

        /// <summary>Rooms and SNG games running in the role's clubs or made by it.</summary>
        void OnGetDiscover(Session s, GetDiscoverRuning_Req req, Frame f)
        {
            var res = new GetDiscoverRuning_Res();
            foreach (Room r in Rooms.Values)
            {
                Club c = ClubOf(r.ClubId);
                if (!r.Closed && (r.OwnerId == s.Role.Id || (c != null && c.Members.ContainsKey(s.Role.Id)))) res.info.Add(Discover(r));
            }
            foreach (Game g in Games.Values)
            {
                Club c = ClubOf(g.ClubId);
                bool live = g.Status != GameStatus_Match.GSM_CANCEL && g.Status != GameStatus_Match.GSM_FINISH;
                if (live && (g.CreatorId == s.Role.Id || (c != null && c.Members.ContainsKey(s.Role.Id)))) res.info_m.Add(Discover(g, s.Role.Id));
            }
            s.Send(res);
        }

        void OnChatInTable(Session s, ChatInTable_Req req, Frame f)
        {
            Game g = GameOf(f);
            Room table = g == null ? null : TableOf(g, s.Role.Id);
            if (table == null) { s.Send(new ChatInTable_Res { code = 207013 }, f.Room); return; }
            s.Send(new ChatInTable_Res { code = 0 }, g.Idx);
            ToRoom(table, new ChatInTable { table_id = table.Id, role_id = s.Role.Id, name = s.Role.Name, voice = req.voice, time = Now }, s.Role.Id);
        }

        /// <summary>An action thrown at a seat, priced by cfg_action.</summary>
        void OnSendAction(Session s, SendActonInTable_Req req, Frame f)
        {
            Game g = GameOf(f);
            Room table = g == null ? null : TableOf(g, s.Role.Id);
            if (table == null) { s.Send(new SendActonInTable_Res { code = 207013 }, f.Room); return; }
            int code = PayAction(s.Role, req.action_id);
            if (code != 0) { s.Send(new SendActonInTable_Res { code = code }, g.Idx); return; }
            s.Send(new SendActonInTable_Res { code = 0 }, g.Idx);
            ToRoom(table, new SendActonInTable { table_id = table.Id, role_id = s.Role.Id, name = s.Role.Name, action_id = req.action_id, to_pos_id = req.to_pos_id, time = Now }, s.Role.Id);
        }

        /// <summary>A face shown on the sender's seat at its SNG table, for the rest of that table.</summary>
        void OnSendFace(Session s, SendFaceInTable_Req req, Frame f)
        {
            Game g = GameOf(f);
            Room table = g == null ? null : TableAt(g, req.table_id);
            PosInfo pos = table == null ? null : SeatOf(table, s.Role.Id);
            if (pos == null) { s.Send(new SendFaceInTable_Res { code = 207013 }, f.Room); return; }
            s.Send(new SendFaceInTable_Res { code = 0 }, g.Idx);
            ToRoom(table, new SendFaceInTable { table_id = table.Id, pos_id = pos.posid, face_id = req.face_id, time = Now }, s.Role.Id);
        }

        /// <summary>Pays for an action thrown at a seat (cfg_action); 0, or the code for a short balance.</summary>
        int PayAction(Role r, int actionId)
        {
            string[] row = Config.Rows("cfg_action.txt").Find(x => Config.Int(x, 0) == actionId);
            return row == null || Pay(r, Config.Int(row, 4), Config.Int(row, 5)) ? 0 : ShortCode(Config.Int(row, 4));
        }

        void OnCancelAuto(Session s, CancelAutoOper_Req req, Frame f)
        {
            Game g = GameOf(f);
            Room table = g == null ? null : SeatTable(g, s.Role.Id);
            PosInfo pos = table == null ? null : SeatOf(table, s.Role.Id);
            if (pos == null) { s.Send(new CancelAutoOper_Res { code = 207013, table_id = req.table_id }, f.Room); return; }
            pos.status = PosStatus.POS_BUSY;
            s.Send(new CancelAutoOper_Res { code = 0, table_id = table.Id }, g.Idx);
            ToRoom(table, new CancelAutoOper { table_id = table.Id, pos_id = pos.posid }, s.Role.Id);
        }

        void OnSuspendGame(Session s, SuspendGame_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null || g.CreatorId != s.Role.Id || g.Status != GameStatus_Match.GSM_IN_PLAY) { s.Send(new SuspendGame_Res { code = 207013 }, f.Room); return; }
            // Dealing stops after the hand being played.
            g.Status = GameStatus_Match.GSM_PAUSE_CREATOR;
            foreach (Room t in g.Tables) t.Paused = true;
            s.Send(new SuspendGame_Res { code = 0 }, g.Idx);
            ToGame(g, new SuspendGame { match_name = g.Opt.game_name }, s.Role.Id);
        }

        void OnRestartGame(Session s, RestartGame_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null || g.CreatorId != s.Role.Id || g.Status != GameStatus_Match.GSM_PAUSE_CREATOR) { s.Send(new RestartGame_Res { code = 207013 }, f.Room); return; }
            g.Status = GameStatus_Match.GSM_IN_PLAY;
            foreach (Room t in g.Tables) t.Paused = false;
            s.Send(new RestartGame_Res { code = 0, cur_level_t = g.LevelT }, g.Idx);
            ToGame(g, new RestartGame { match_name = g.Opt.game_name, cur_level_t = g.LevelT }, s.Role.Id);
            foreach (Room t in g.Tables) MaybeStartHand(t);
        }

        /// <summary>More time to think, priced by cfg_delay (by how many times this role asked in the room).</summary>
        bool Delay(Session s, Room room, out int timeout)
        {
            timeout = 0;
            PosInfo pos = room == null ? null : SeatOf(room, s.Role.Id);
            if (pos == null || !room.InHand || room.Info.game.position != pos.posid) return false;
            RoleInfoInRoom me = InRoom(room, s.Role.Id);
            string[] row = Config.Rows("cfg_delay.txt").Find(r => Config.Int(r, 0) == me.delayednum + 1);
            if (row != null && !Pay(s.Role, Config.Int(row, 1), Config.Int(row, 2))) return false;
            me.delayednum++;
            room.Info.game.timeout += TurnSeconds;
            timeout = room.Info.game.timeout;
            int step = ++room.Step;
            Later(TurnSeconds * 2000, () => { if (room.Step == step) Act(room, pos, OperType.CHECK, 0); });
            return true;
        }

        void OnApplyDelay(Session s, ApplyDelay_Req req, Frame f)
        {
            Room room = RoomOf(f);
            int timeout;
            if (!Delay(s, room, out timeout)) { s.Send(new ApplyDelay_Res { code = 500002 }, f.Room); return; }
            s.Send(new ApplyDelay_Res { code = 0, timeout = timeout }, room.Idx);
            ToRoom(room, new ApplyDelay { timeout = timeout, pos = SeatOf(room, s.Role.Id).posid }, s.Role.Id);
        }

        void OnApplyExtend(Session s, ApplyExtend_Req req, Frame f)
        {
            Game g = GameOf(f);
            Room room = g == null ? null : SeatTable(g, s.Role.Id);
            int timeout;
            if (!Delay(s, room, out timeout)) { s.Send(new ApplyExtend_Res { code = 500002, table_id = req.table_id }, f.Room); return; }
            s.Send(new ApplyExtend_Res { code = 0, table_id = room.Id, timeout = timeout }, room.Idx);
            ToRoom(room, new ApplyExtend { table_id = room.Id, pos_id = SeatOf(room, s.Role.Id).posid, timeout = timeout }, s.Role.Id);
        }

        /// <summary>
        /// After a hand won without a showdown, a player may pay (cfg_morecard, by small blind) to
        /// see the street that was not dealt; everyone is shown it as that player's peek.
        /// </summary>
        void OnShowPubPoker(Session s, ShowPubPoker_Req req, Frame f)
        {
            Room room = RoomOf(f);
            int have = req.type == DealEnum.FLOP ? 0 : req.type == DealEnum.TURN ? 3 : 4;
            if (room == null || room.Deck == null || room.Info.game.position >= 0 || InHandCount(room) > 1 || room.Info.potinfo.card.Count != have)
            {
                s.Send(new ShowPubPoker_Res { code = 202030 }, f.Room);
                return;
            }
            string[] row = Config.Rows("cfg_morecard.txt").Find(r => Config.Int(r, 0) == room.Small);
            int col = req.type == DealEnum.FLOP ? 2 : req.type == DealEnum.TURN ? 3 : 4;
            if (row != null && !Pay(s.Role, Config.Int(row, 1), Config.Int(row, col))) { s.Send(new ShowPubPoker_Res { code = ShortCode(Config.Int(row, 1)) }, room.Idx); return; }
            int n = req.type == DealEnum.FLOP ? 3 : 1;
            var deal = new Deal { type = req.type, time = Now, req_role_id = s.Role.Id };
            for (int i = 0; i < n && room.Deck.Count > 0; i++) { deal.card.Add(room.Deck[0]); room.Info.potinfo.card.Add(room.Deck[0]); room.Deck.RemoveAt(0); }
            s.Send(new ShowPubPoker_Res { code = 0 }, room.Idx);
            ToRoom(room, deal);
        }

        void OnModifyClubName(Session s, ModifyClubName_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (c == null || c.Info.founder_id != s.Role.Id) { s.Send(new ModifyClubName_Res { code = 301001 }); return; }
            // cfg_renamecost row 2: what renaming a club costs.
            string[] row = Config.Rows("cfg_renamecost.txt").Find(r => Config.Int(r, 0) == 2);
            if (row != null && !Pay(s.Role, Config.Int(row, 1), Config.Int(row, 2))) { s.Send(new ModifyClubName_Res { code = ShortCode(Config.Int(row, 1)) }); return; }
            c.Info.club_name = req.club_name;
            s.Send(new ModifyClubName_Res { code = 0 });
            ToClub(c, new ModifyClubInfo { club_id = c.Id, club_icon = c.Info.club_icon, club_city = c.Info.club_city, club_name = c.Info.club_name, intro = c.Info.intro, create_switch = c.Info.create_switch }, s.Role.Id);
        }

        void OnShareClub(Session s, ShareClub_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (c == null || GetRole(req.role_id) == null) { s.Send(new ShareClub_Res { code = 301001 }); return; }
            Notify(req.role_id, new ClubNoticeMsg { club_id = c.Id, club_name = c.Info.club_name, type = ClubNoticeType.CNT_CLUB_SHARE, extinfo = s.Role.Name, time = Now });
            s.Send(new ShareClub_Res { code = 0 });
        }

        void OnGetClubHistory(Session s, GetClubHistoryRecord_Req req, Frame f)
        {
            var res = new GetClubHistoryRecord_Res { code = ClubOf(req.club_id) == null ? 301001 : 0, club_id = req.club_id, type = req.type };
            foreach (Room room in Rooms.Values)
            {
                if (room.ClubId != req.club_id || room.Hands.Count == 0 || req.type != MatchType.MT_TD) continue;
                Role owner = GetRole(room.OwnerId);
                int end = room.Closed ? room.Info.baseinfo.endtime : Now;
                res.record.Add(new HistoryRecord_InClub
                {
                    id = room.Info.baseinfo.game_id, room_name = room.Opt.name, ho_id = room.OwnerId, icon = owner == null ? 0 : owner.Icon, time = room.Info.baseinfo.starttime,
                    hands = room.Hands.Count, sb = room.Small, bb = room.Big, duration = (end - room.Info.baseinfo.starttime) / 60f, game_type = room.Opt.game_type,
                });
            }
            foreach (Game g in Games.Values)
            {
                if (g.ClubId != req.club_id || g.Status != GameStatus_Match.GSM_FINISH || req.type == MatchType.MT_TD) continue;
                res.record_m.Add(new HistoryRecord_Match
                {
                    game_id = g.Base.game_id, game_name = g.Opt.game_name, createor_info = g.Base.createor_info, buy_in = g.Fee, bonus = g.Fee * g.Players.Count, start_t = g.StartT, finish_t = g.FinishT,
                    level_time = g.LevelMinutes, tp_type = g.Opt.tp_type, match_type = g.Opt.match_type, club_info = g.Base.club_info, player_num = g.Players.Count,
                });
            }
            s.Send(res, f.Room);
        }
    }
}
