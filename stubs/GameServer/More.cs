// Stands in for the game's server: the smaller table and club requests (discover list, table chat and
// actions, think-time delays, peeking at the board, SNG pause, club renaming, sharing and records).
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
            On<CancelAutoOper_Req>(OnCancelAuto);
            On<SuspendGame_Req>(OnSuspendGame);
            On<RestartGame_Req>(OnRestartGame);
            On<ApplyDelay_Req>(OnApplyDelay);
            On<ApplyExtend_Req>(OnApplyExtend);
            On<ShowPubPoker_Req>(OnShowPubPoker);
            On<ModifyClubName_Req>(OnModifyClubName);
            On<ShareClub_Req>(OnShareClub);
            On<GetClubHistoryRecord_Req>(OnGetClubHistory);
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
            if (g == null || g.Table == null) { s.Send(new ChatInTable_Res { code = 207013 }, f.Room); return; }
            s.Send(new ChatInTable_Res { code = 0 }, g.Idx);
            ToRoom(g.Table, new ChatInTable { table_id = g.Table.Id, role_id = s.Role.Id, name = s.Role.Name, voice = req.voice, time = Now }, s.Role.Id);
        }

        /// <summary>An action thrown at a seat, priced by cfg_action.</summary>
        void OnSendAction(Session s, SendActonInTable_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null || g.Table == null) { s.Send(new SendActonInTable_Res { code = 207013 }, f.Room); return; }
            string[] row = Config.Rows("cfg_action.txt").Find(r => Config.Int(r, 0) == req.action_id);
            if (row != null && !Pay(s.Role, Config.Int(row, 4), Config.Int(row, 5))) { s.Send(new SendActonInTable_Res { code = ShortCode(Config.Int(row, 4)) }, g.Idx); return; }
            s.Send(new SendActonInTable_Res { code = 0 }, g.Idx);
            ToRoom(g.Table, new SendActonInTable { table_id = g.Table.Id, role_id = s.Role.Id, name = s.Role.Name, action_id = req.action_id, to_pos_id = req.to_pos_id, time = Now }, s.Role.Id);
        }

        void OnCancelAuto(Session s, CancelAutoOper_Req req, Frame f)
        {
            Game g = GameOf(f);
            PosInfo pos = g == null || g.Table == null ? null : SeatOf(g.Table, s.Role.Id);
            if (pos == null) { s.Send(new CancelAutoOper_Res { code = 207013, table_id = req.table_id }, f.Room); return; }
            pos.status = PosStatus.POS_BUSY;
            s.Send(new CancelAutoOper_Res { code = 0, table_id = g.Table.Id }, g.Idx);
            ToRoom(g.Table, new CancelAutoOper { table_id = g.Table.Id, pos_id = pos.posid }, s.Role.Id);
        }

        void OnSuspendGame(Session s, SuspendGame_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null || g.CreatorId != s.Role.Id || g.Status != GameStatus_Match.GSM_IN_PLAY) { s.Send(new SuspendGame_Res { code = 207013 }, f.Room); return; }
            // Dealing stops after the hand being played.
            g.Status = GameStatus_Match.GSM_PAUSE_CREATOR;
            g.Table.Paused = true;
            s.Send(new SuspendGame_Res { code = 0 }, g.Idx);
            ToGame(g, new SuspendGame { match_name = g.Opt.game_name }, s.Role.Id);
        }

        void OnRestartGame(Session s, RestartGame_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null || g.CreatorId != s.Role.Id || g.Status != GameStatus_Match.GSM_PAUSE_CREATOR) { s.Send(new RestartGame_Res { code = 207013 }, f.Room); return; }
            g.Status = GameStatus_Match.GSM_IN_PLAY;
            g.Table.Paused = false;
            s.Send(new RestartGame_Res { code = 0, cur_level_t = g.LevelT }, g.Idx);
            ToGame(g, new RestartGame { match_name = g.Opt.game_name, cur_level_t = g.LevelT }, s.Role.Id);
            MaybeStartHand(g.Table);
        }

        /// <summary>More time to think, priced by cfg_delay (by how many times this seat asked this hand).</summary>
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
            Room room = g == null ? null : g.Table;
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
            if (room == null || room.Deck == null || room.Info.game.position >= 0 || room.Info.potinfo.card.Count != have)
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
                    game_id = g.Base.game_id, game_name = g.Opt.game_name, createor_info = g.Base.createor_info, buy_in = g.Fee, start_t = g.StartT, finish_t = g.FinishT,
                    level_time = g.LevelMinutes, tp_type = g.Opt.tp_type, match_type = g.Opt.match_type, club_info = g.Base.club_info, player_num = g.Players.Count,
                });
            }
            s.Send(res, f.Room);
        }
    }
}
