// Stands in for the game's server: SNG games, their sign-ups, the tables they play at (split up
// and moved between as players are knocked out), rising blinds, knock-outs, prizes and records.
using System;
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    public class Game
    {
        public int Idx, Invitation, ClubId, CreatorId;
        public GameOptions_Match Opt;
        public GameBaseInfo_Match Base;
        public GameStatus_Match Status = GameStatus_Match.GSM_CREATE;
        public readonly List<PlayerInfo_Item> Players = new List<PlayerInfo_Item>();
        /// <summary>Its tables, numbered from 0 in the order opened; a table split up is Closed.</summary>
        public readonly List<Room> Tables = new List<Room>();
        public int GlobalBan;
        public int Fee, Charge, Stack = 1000, LevelMinutes = 3, Level = 1, LevelT, StartT, FinishT, ChangeT;
        public int Ante;   // each player's ante at the current level
        public int BreakEvery, BreakMinutes;   // a break after every BreakEvery levels (when the game has breaks)
        public readonly List<int> Out = new List<int>();   // role ids knocked out, first out first
        public readonly Dictionary<int, int> Bonus = new Dictionary<int, int>();
        /// <summary>The result sheet, once the game is over.</summary>
        public MatchRecord Record;
        public PlayerInfo_Item Player(int id) { return Players.Find(p => p.role_info.role_id == id); }
    }

    public partial class World
    {
        public readonly Dictionary<int, Game> Games = new Dictionary<int, Game>();
        int m_nextGameIdx = 5001;

        void RegisterMatch()
        {
            On<CreateGame_Req>(OnCreateGame);
            On<ApplyJoinGame_Req>((s, r, f) => { Game g = GameOf(f); if (g == null) s.Send(new ApplyJoinGame_Res { code = 202030 }, f.Room); else ApplyJoin(s, g); });
            On<ApplySignUP_Res>(OnApplySignUpAnswer);
            On<CancelJoinGame_Req>(OnCancelJoin);
            On<QuitMatch_Req>(OnQuitMatch);
            On<CancelGame_Req>(OnCancelGame);
            On<BuilderStartGame_Req>(OnBuilderStart);
            On<RefreshPlayerList_Req>(OnRefreshPlayerList);
            On<RefreshTableSimpList_Req>(OnRefreshTables);
            On<EnterTable_Req>(OnEnterTable);
            On<OperateMatch_Req>(OnOperateMatch);
            On<ShowPokerMatch_Req>(OnShowPokerMatch);
        }

        Game GameOf(Frame f) { Game g; Games.TryGetValue(f.Room, out g); return g; }

        List<Room> OpenTables(Game g) { return g.Tables.FindAll(t => !t.Closed); }
        Room TableAt(Game g, int id) { return g.Tables.Find(t => t.Id == id && !t.Closed); }
        /// <summary>The open table a role sits at.</summary>
        Room SeatTable(Game g, int roleId) { return g.Tables.Find(t => !t.Closed && SeatOf(t, roleId) != null); }
        /// <summary>The open table a role sits at, or else the one it watches.</summary>
        Room TableOf(Game g, int roleId) { return SeatTable(g, roleId) ?? g.Tables.Find(t => !t.Closed && InRoom(t, roleId) != null); }
        int Seated(Room t) { return t.Info.pos.FindAll(p => p.roleid_cur > 0).Count; }
        /// <summary>The table with the fewest seated (the first of them).</summary>
        Room Emptiest(List<Room> tables) { Room min = tables[0]; foreach (Room t in tables) { if (Seated(t) < Seated(min)) min = t; } return min; }
        /// <summary>Takes a role out of every table it only watches, but one; those looking at such a table see the watcher go.</summary>
        void StopWatching(Game g, int roleId, Room keep)
        {
            foreach (Room t in g.Tables)
            {
                if (t != keep && SeatOf(t, roleId) == null && t.Info.roleinfo.RemoveAll(r => r.id == roleId) > 0) ToLookers(g, t, new NoticeLookerOutTable { role_id = roleId });
            }
        }

        /// <summary>The table a role looks at: the one it watches, else the one it sits at.</summary>
        Room Viewed(Game g, int roleId) { return g.Tables.Find(t => !t.Closed && SeatOf(t, roleId) == null && InRoom(t, roleId) != null) ?? SeatTable(g, roleId); }

        /// <summary>Sends to those who look at the table (a player watching another table does not).</summary>
        void ToLookers(Game g, Room t, object msg, int except = 0)
        {
            foreach (RoleInfoInRoom r in t.Info.roleinfo) { if (r.id != except && Viewed(g, r.id) == t) SendTo(r.id, msg, g.Idx); }
        }

        PlayerInfo_Simp Simp(Role r) { return new PlayerInfo_Simp { role_id = r.Id, role_icon = r.Icon, role_name = r.Name }; }

        /// <summary>Sends to the game's signed-up roles and its creator.</summary>
        void ToGame(Game g, object msg, int except = 0)
        {
            var sent = new HashSet<int> { except };
            foreach (PlayerInfo_Item p in g.Players) { if (sent.Add(p.role_info.role_id)) SendTo(p.role_info.role_id, msg, g.Idx); }
            if (sent.Add(g.CreatorId)) SendTo(g.CreatorId, msg, g.Idx);
        }

        void OnCreateGame(Session s, CreateGame_Req req, Frame f)
        {
            GameOptions_Match o = req.game_set;
            var g = new Game { Idx = m_nextGameIdx++, ClubId = req.club_id, CreatorId = s.Role.Id, Opt = o };
            do g.Invitation = m_rand.Next(100000, 1000000); while (FindByInvitation(g.Invitation) != null || FindGame(g.Invitation) != null);
            // Fee, chips and level time come from the client's SNG tables.
            string[] fee = Config.Rows("cfg_sng_entryfee.txt").Find(r => Config.Int(r, 0) == o.buy_in_id);
            if (fee != null) { g.Fee = Config.Int(fee, 1); g.Charge = g.Fee * Config.Int(fee, 2) / 10000; }
            // The starting stack is so many big blinds of the first level, as the create screen shows it.
            string[] chip = Config.Rows("cfg_sng_chip.txt").Find(r => Config.Int(r, 0) == o.starting_stack_id);
            string[] first = Config.Rows("cfg_sng_blind.txt").Find(r => Config.Int(r, 0) == o.blind_change_id && Config.Int(r, 3) == 1);
            if (chip != null && first != null) g.Stack = Config.Int(chip, 1) * Config.Int(first, 4);
            string[] rise = Config.Rows("cfg_sng_rise.txt").Find(r => Config.Int(r, 0) == o.level_time_id);
            if (rise != null) { g.LevelMinutes = Math.Max(1, Config.Int(rise, 1)); g.BreakEvery = Config.Int(rise, 2); g.BreakMinutes = Config.Int(rise, 3); }
            if (o.seat_num < 2) o.seat_num = 2;
            if (o.need_num < 2) o.need_num = o.seat_num;
            Club c = ClubOf(req.club_id);
            g.Base = new GameBaseInfo_Match
            {
                game_id = m_nextGameId++, match_id = g.Idx, invitation = g.Invitation, createor_info = Simp(s.Role), create_t = Now,
                club_info = c == null ? null : new CLubInfo_Simp { club_id = c.Id, club_icon = c.Info.club_icon, club_name = c.Info.club_name },
            };
            g.ChangeT = Now;
            Games[g.Idx] = g;
            Console.WriteLine("game " + g.Idx + " made, invitation " + g.Invitation);
            s.Send(new CreateGame_Res { code = 0, options = o, base_info = g.Base }, g.Idx);
            if (c != null) ToClub(c, new CreateGame { info = Discover(g, 0) });
        }

        public Game FindGame(int code)
        {
            foreach (Game g in Games.Values) { if (g.Invitation == code && g.Status != GameStatus_Match.GSM_CANCEL) return g; }
            return null;
        }

        Discover_Match Discover(Game g, int roleId)
        {
            PlayerInfo_Item me = g.Player(roleId);
            return new Discover_Match
            {
                base_info = g.Base, tp_type = g.Opt.tp_type, match_type = g.Opt.match_type, match_status = g.Status, game_t = g.StartT,
                buy_in = g.Fee, buy_in_charge = g.Charge, level_time = g.LevelMinutes, player_num = g.Players.Count, match_name = g.Opt.game_name,
                need_num = g.Opt.need_num, is_sign = me != null, is_buyin = me != null,
            };
        }

        void AddClubMatches(int clubId, List<Discover_Match> list)
        {
            foreach (Game g in Games.Values)
            {
                if (g.ClubId == clubId && g.Status != GameStatus_Match.GSM_CANCEL && g.Status != GameStatus_Match.GSM_FINISH) list.Add(Discover(g, 0));
            }
        }

        /// <summary>Entered by its invitation code (EnterGame_Req).</summary>
        bool EnterMatch(Session s, int code)
        {
            Game g = FindGame(code);
            if (g == null) return false;
            PlayerInfo_Item me = g.Player(s.Role.Id);
            var back = new GoBackEnterMatch
            {
                base_info = g.Base, game_set = g.Opt, player_list = PlayerList(g),
                process_info = new GameProcessInfo_Match { match_status = g.Status, start_t = g.StartT, cur_level = g.Level, cur_level_t = g.LevelT },
                role_status = me == null ? PlayerStatus.PS_LOOKER : me.role_status, table_id = me == null ? -1 : me.table_id, ban = g.GlobalBan,
            };
            back.table_list.AddRange(OpenTables(g).ConvertAll(t => t.Id));
            s.Send(new EnterGame_Res { code = 0, type = g.Opt.match_type, match = back }, g.Idx);
            return true;
        }

        PlayerInfo_List PlayerList(Game g)
        {
            var l = new PlayerInfo_List { last_t = g.ChangeT };
            foreach (PlayerInfo_Item p in g.Players)
            {
                Room t = TableAt(g, p.table_id);
                RoleInfoInRoom r = t == null ? null : InRoom(t, p.role_info.role_id);
                if (r != null) p.cur_jetton = r.jetton;
                l.mem_list.Add(p);
            }
            return l;
        }

        void ApplyJoin(Session s, Game g)
        {
            PlayerInfo_Item me = g.Player(s.Role.Id);
            if (g.Status == GameStatus_Match.GSM_IN_PLAY && me == null && g.Level <= g.Opt.late_register_level) { LateSignUp(s, g); return; }
            if (g.Status != GameStatus_Match.GSM_CREATE) { s.Send(new ApplyJoinGame_Res { code = 207013 }, g.Idx); return; }
            if (me != null && me.role_status == PlayerStatus.PS_SIGN_UP) { s.Send(new ApplyJoinGame_Res { code = 0, table_id = -1 }, g.Idx); return; }
            if (SignedCount(g) >= g.Opt.need_num) { s.Send(new ApplyJoinGame_Res { code = 103000 }, g.Idx); return; }
            if (g.Opt.is_need_agreed && s.Role.Id != g.CreatorId)
            {
                // The creator has to agree first.
                if (me == null) g.Players.Add(me = new PlayerInfo_Item { role_info = Simp(s.Role), table_id = -1, sign_up_t = Now });
                me.role_status = PlayerStatus.PS_APPLY;
                SendTo(g.CreatorId, new ApplySignUP_Req { applyer_info = Simp(s.Role), match_name = g.Opt.game_name, invitation = g.Invitation }, g.Idx);
                s.Send(new ApplyJoinGame_Res { code = 207011 }, g.Idx);
                return;
            }
            int code = SignUp(s.Role, g);
            s.Send(new ApplyJoinGame_Res { code = code, table_id = -1 }, g.Idx);
            if (code == 0) AfterSignUp(g, s.Role);
        }

        /// <summary>Late registration: the fee is taken and the role sits at the emptiest table with a free seat, or
        /// at a new table when all are full.</summary>
        void LateSignUp(Session s, Game g)
        {
            int code = SignUp(s.Role, g);
            if (code != 0) { s.Send(new ApplyJoinGame_Res { code = code }, g.Idx); return; }
            List<Room> open = OpenTables(g).FindAll(t => Seated(t) < t.Info.pos.Count);
            Room table = open.Count > 0 ? Emptiest(open) : NewTable(g, g.Tables.Count);
            PlayerInfo_Item me = g.Player(s.Role.Id);
            me.role_status = PlayerStatus.PS_IN_THE_GAME;
            me.table_id = table.Id;
            StopWatching(g, s.Role.Id, null);
            RoleInfoInRoom r = NewInRoom(s.Role.Id, s.Role.Name, s.Role.Icon);
            table.Info.roleinfo.Add(r);
            r.jetton = r.total = g.Stack;
            TakeSeat(table, table.Info.pos.Find(p => p.roleid_cur == 0), s.Role.Id);
            s.Send(new ApplyJoinGame_Res { code = 0, table_id = table.Id }, g.Idx);
            ToGame(g, new NoticeNewerInMatch { role_info = Simp(s.Role) }, s.Role.Id);
            var added = new NoticeAddPlayerOrDesk { player_info = me, table_id = table.Id };
            added.table_list.AddRange(OpenTables(g).ConvertAll(t => t.Id));
            ToGame(g, added);
            MaybeStartHand(table);
        }

        int SignedCount(Game g) { return g.Players.FindAll(p => p.role_status == PlayerStatus.PS_SIGN_UP).Count; }

        /// <summary>Takes the fee in gold and signs the role up; 500001 when its gold is short.</summary>
        int SignUp(Role r, Game g)
        {
            if (r.Info.roletreasure.gold < g.Fee + g.Charge) return 500001;
            if (g.Fee + g.Charge > 0) SetProp(r, PropGold, r.Info.roletreasure.gold - g.Fee - g.Charge, (PropsChangeCause)2);
            PlayerInfo_Item me = g.Player(r.Id);
            if (me == null) g.Players.Add(me = new PlayerInfo_Item { role_info = Simp(r), table_id = -1 });
            me.role_status = PlayerStatus.PS_SIGN_UP;
            me.sign_up_t = Now;
            me.cur_jetton = g.Stack;
            g.ChangeT = Now;
            return 0;
        }

        void AfterSignUp(Game g, Role r)
        {
            ToGame(g, new NoticeJoinGame { role_info = Simp(r), is_join = true }, r.Id);
            if (SignedCount(g) >= g.Opt.need_num) StartGame(g);
        }

        void OnApplySignUpAnswer(Session s, ApplySignUP_Res req, Frame f)
        {
            Game g = GameOf(f);
            PlayerInfo_Item p = g == null ? null : g.Player(req.applyer_id);
            Role r = GetRole(req.applyer_id);
            if (r == null && p != null && p.role_status == PlayerStatus.PS_APPLY && g.CreatorId == s.Role.Id)
            {
                // a stand-in player's application (operator "join"): it pays no fee and has no one to tell
                p.role_status = req.code != 0 ? PlayerStatus.PS_REFUSE : PlayerStatus.PS_SIGN_UP;
                g.ChangeT = Now;
                if (req.code != 0) return;
                ToGame(g, new NoticeJoinGame { role_info = p.role_info, is_join = true });
                if (SignedCount(g) >= g.Opt.need_num) StartGame(g);
                return;
            }
            if (g == null || p == null || r == null || p.role_status != PlayerStatus.PS_APPLY || g.CreatorId != s.Role.Id) return;
            if (req.code != 0) { p.role_status = PlayerStatus.PS_REFUSE; SendTo(r.Id, new ApplyJoinGame { code = 207012, match_name = g.Opt.game_name, table_id = -1 }, g.Idx); return; }
            if (SignedCount(g) >= g.Opt.need_num) { SendTo(r.Id, new ApplyJoinGame { code = 103000, match_name = g.Opt.game_name, table_id = -1 }, g.Idx); return; }
            int code = SignUp(r, g);
            SendTo(r.Id, new ApplyJoinGame { code = code, match_name = g.Opt.game_name, table_id = -1 }, g.Idx);
            if (code == 0) AfterSignUp(g, r);
        }

        void Refund(Game g, PlayerInfo_Item p)
        {
            Role r = GetRole(p.role_info.role_id);
            if (r != null && p.role_status == PlayerStatus.PS_SIGN_UP && g.Fee + g.Charge > 0) SetProp(r, PropGold, r.Info.roletreasure.gold + g.Fee + g.Charge, (PropsChangeCause)2);
            p.role_status = PlayerStatus.PS_CANCEL;
        }

        void OnCancelJoin(Session s, CancelJoinGame_Req req, Frame f)
        {
            Game g = GameOf(f);
            PlayerInfo_Item p = g == null ? null : g.Player(s.Role.Id);
            if (p == null || g.Status != GameStatus_Match.GSM_CREATE) { s.Send(new CancelJoinGame_Res { code = 207013 }, f.Room); return; }
            Refund(g, p);
            g.Players.Remove(p);
            g.ChangeT = Now;
            s.Send(new CancelJoinGame_Res { code = 0 }, g.Idx);
            ToGame(g, new NoticeJoinGame { role_info = Simp(s.Role), is_join = false }, s.Role.Id);
        }

        void OnQuitMatch(Session s, QuitMatch_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null) { s.Send(new QuitMatch_Res { code = 202030 }, f.Room); return; }
            Room table = SeatTable(g, s.Role.Id);
            // A player who leaves a running game keeps the seat away: it folds until knocked out.
            if (table != null) SeatOf(table, s.Role.Id).status = PosStatus.POS_KEEP;
            StopWatching(g, s.Role.Id, table);
            s.Send(new QuitMatch_Res { code = 0 }, g.Idx);
        }

        void OnCancelGame(Session s, CancelGame_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null || g.CreatorId != s.Role.Id || g.Status != GameStatus_Match.GSM_CREATE) { s.Send(new CancelGame_Res { code = 207013 }, f.Room); return; }
            g.Status = GameStatus_Match.GSM_CANCEL;
            foreach (PlayerInfo_Item p in g.Players) Refund(g, p);
            s.Send(new CancelGame_Res { code = 0 }, g.Idx);
            ToGame(g, new CancelGame { match_name = g.Opt.game_name }, s.Role.Id);
        }

        void OnBuilderStart(Session s, BuilderStartGame_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null || g.CreatorId != s.Role.Id || g.Status != GameStatus_Match.GSM_CREATE || SignedCount(g) < 2) { s.Send(new BuilderStartGame_Res { code = 207013 }, f.Room); return; }
            s.Send(new BuilderStartGame_Res { code = 0 }, g.Idx);
            // the game starts with those signed up, as many as it now needs
            g.Opt.need_num = SignedCount(g);
            StartGame(g);
        }

        /// <summary>Seats the signed-up players at as few tables as hold them, dealt round the tables in turn, and deals.</summary>
        void StartGame(Game g)
        {
            g.Status = GameStatus_Match.GSM_IN_PLAY;
            g.StartT = g.LevelT = Now;
            g.Players.RemoveAll(p => p.role_status != PlayerStatus.PS_SIGN_UP);
            int count = (g.Players.Count + g.Opt.seat_num - 1) / g.Opt.seat_num;
            for (int t = 0; t < count; t++) NewTable(g, t);
            for (int i = 0; i < g.Players.Count; i++)
            {
                PlayerInfo_Item p = g.Players[i];
                Room room = g.Tables[i % count];
                if (GetRole(p.role_info.role_id) == null) room.Bots.Add(p.role_info.role_id);
                p.role_status = PlayerStatus.PS_IN_THE_GAME;
                p.table_id = room.Id;
                p.cur_jetton = g.Stack;
                RoleInfoInRoom r = NewInRoom(p.role_info.role_id, p.role_info.role_name, p.role_info.role_icon);
                r.jetton = r.total = g.Stack;
                room.Info.roleinfo.Add(r);
                TakeSeat(room, room.Info.pos[i / count], r.id);
            }
            g.ChangeT = Now;
            // each entrant is told its own table; the host who does not play, none
            var sent = new HashSet<int>();
            foreach (PlayerInfo_Item p in g.Players) { sent.Add(p.role_info.role_id); SendTo(p.role_info.role_id, MatchStart(g, p.table_id), g.Idx); }
            if (sent.Add(g.CreatorId)) SendTo(g.CreatorId, MatchStart(g, -1), g.Idx);
            foreach (PlayerInfo_Item p in g.Players) SendTo(p.role_info.role_id, MsgCode.NOTICE_START_MY_TABLE, g.Idx);
            int level = g.Level;
            Later(g.LevelMinutes * 60000, () => LevelUp(g, level));
            foreach (Room room in g.Tables) MaybeStartHand(room);
        }

        NoticeMatchStart MatchStart(Game g, int tableId)
        {
            var start = new NoticeMatchStart { table_id = tableId, match_name = g.Opt.game_name, invitation = g.Invitation, start_t = g.StartT };
            start.table_list.AddRange(OpenTables(g).ConvertAll(t => t.Id));
            return start;
        }

        /// <summary>Opens the game's table with that number, empty, at the current blinds.</summary>
        Room NewTable(Game g, int id)
        {
            var room = new Room { Id = id, OwnerId = g.CreatorId, Match = g, Started = true, Paused = g.Status != GameStatus_Match.GSM_IN_PLAY };
            room.Info = new RoomInfo
            {
                option = new RoomOptions { name = g.Opt.game_name, num = g.Opt.seat_num, game_type = g.Opt.tp_type == TP_Type.TP_OMAHA ? GameType.GT_PLO : GameType.GT_HOLDEM },
                roomid = room.Id,
                baseinfo = new RoomBaseInfo { id = room.Id, status = RoomStatus.ROOM_RUNNING, starttime = Now, game_id = g.Base.game_id },
                game = new GameInfo { position = -1, timeout = TurnSeconds },
                potinfo = new PotInfo(),
            };
            for (int i = 0; i < g.Opt.seat_num; i++) room.Info.pos.Add(new PosInfo { posid = i, status = PosStatus.POS_FREE, roleStatus = RoleStatus.LOOKER });
            g.Tables.Add(room);
            SetBlinds(g);
            return room;
        }

        /// <summary>Blinds and ante of the current level from cfg_sng_blind (big blind and ante; the small blind is half);
        /// past the last row both double each level, as the client reads them.</summary>
        void SetBlinds(Game g)
        {
            List<string[]> rows = Config.Rows("cfg_sng_blind.txt").FindAll(r => Config.Int(r, 0) == Math.Max(1, g.Opt.blind_change_id));
            string[] row = rows.Find(r => Config.Int(r, 3) == g.Level) ?? (rows.Count > 0 ? rows[rows.Count - 1] : null);
            int times = row == null ? 1 : 1 << Math.Max(0, g.Level - Config.Int(row, 3));
            g.Ante = row == null ? 0 : Config.Int(row, 5) * times;
            foreach (Room t in g.Tables)
            {
                t.Big = row == null ? 20 * g.Level : Config.Int(row, 4) * times;
                t.Small = Math.Max(1, t.Big / 2);
            }
        }

        /// <summary>At an SNG table each player dealt in posts the level's ante into the pot, apart from the round's bets.</summary>
        void PostAntes(Room room, List<PosInfo> players)
        {
            if (room.Match == null) return;
            foreach (PosInfo p in players)
            {
                Put(room, p, Math.Min(room.Match.Ante, Stack(room, p)));
                p.num = 0;
            }
        }

        void LevelUp(Game g, int level)
        {
            if (g.Level != level) return;
            // Held by the host: the level waits until the game goes on.
            if (g.Status == GameStatus_Match.GSM_PAUSE_CREATOR) { Later(1000, () => LevelUp(g, level)); return; }
            if (g.Status != GameStatus_Match.GSM_IN_PLAY && g.Status != GameStatus_Match.GSM_BREAK) return;
            // A game with breaks rests after every BreakEvery levels; the next level ends the break.
            if (g.Status == GameStatus_Match.GSM_IN_PLAY && g.Opt.is_break && g.BreakEvery > 0 && level % g.BreakEvery == 0)
            {
                g.Status = GameStatus_Match.GSM_BREAK;
                foreach (Room t in g.Tables) t.Paused = true;
                ToGame(g, new NoticeBreak { from_t = Now, to_t = Now + g.BreakMinutes * 60 });
                Later(g.BreakMinutes * 60000, () => LevelUp(g, level));
                return;
            }
            g.Status = GameStatus_Match.GSM_IN_PLAY;
            foreach (Room t in g.Tables) t.Paused = false;
            g.Level++;
            g.LevelT = Now;
            SetBlinds(g);
            ToGame(g, new NoticeLevelChange { level = g.Level, level_t = g.LevelT });
            // Late registration closes after its last level.
            if (g.Opt.late_register_level > 0 && g.Level == g.Opt.late_register_level + 1)
            {
                foreach (PlayerInfo_Item p in g.Players) SendTo(p.role_info.role_id, MsgCode.NOTICE_BUY_IN_OVER, g.Idx);
            }
            int next = g.Level;
            Later(g.LevelMinutes * 60000, () => LevelUp(g, next));
            foreach (Room t in g.Tables) MaybeStartHand(t);
        }

        void OnRefreshPlayerList(Session s, RefreshPlayerList_Req req, Frame f)
        {
            Game g = GameOf(f);
            if (g == null) { s.Send(new RefreshPlayerList_Res { code = 202030 }, f.Room); return; }
            PlayerInfo_Item me = g.Player(s.Role.Id);
            s.Send(new RefreshPlayerList_Res { code = 0, player_list = PlayerList(g), table_id = me == null ? -1 : me.table_id }, g.Idx);
        }

        void OnRefreshTables(Session s, RefreshTableSimpList_Req req, Frame f)
        {
            Game g = GameOf(f);
            var list = new TableSimpleInfo_list { last_t = g == null ? 0 : g.ChangeT };
            foreach (Room t in g == null ? new List<Room>() : OpenTables(g))
            {
                var stacks = t.Info.pos.FindAll(p => p.roleid_cur > 0).ConvertAll(p => Stack(t, p));
                int sum = 0, hi = 0, lo = int.MaxValue;
                foreach (int x in stacks) { sum += x; hi = Math.Max(hi, x); lo = Math.Min(lo, x); }
                list.table_list.Add(new TableSimpleInfo_Item { table_id = t.Id, highest_chip = hi, lowest_chip = stacks.Count == 0 ? 0 : lo, average_chip = stacks.Count == 0 ? 0 : sum / stacks.Count, player_num = stacks.Count });
            }
            s.Send(new RefreshTableSimpList_Res { code = g == null ? 202030 : 0, table_list = list }, f.Room);
        }

        void OnEnterTable(Session s, EnterTable_Req req, Frame f)
        {
            Game g = GameOf(f);
            Room table = g == null ? null : TableAt(g, req.table_id);
            if (table == null) { s.Send(new EnterTable_Res { code = 207013 }, f.Room); return; }
            // one table watched at a time: the others keep only the seat (if any) the role plays at
            StopWatching(g, s.Role.Id, table);
            if (InRoom(table, s.Role.Id) == null)
            {
                table.Info.roleinfo.Add(NewInRoom(s.Role.Id, s.Role.Name, s.Role.Icon));
                ToLookers(g, table, new NoticeLookerInTable { looker = Simp(s.Role) }, s.Role.Id);
            }
            var res = new EnterTable_Res { code = 0, info = TableView(table, s.Role.Id) };
            foreach (RoleInfoInRoom r in table.Info.roleinfo) { if (SeatOf(table, r.id) == null) res.lookers.Add(new PlayerInfo_Simp { role_id = r.id, role_icon = r.icon, role_name = r.name }); }
            s.Send(res, g.Idx);
            foreach (Room t in g.Tables) MaybeStartHand(t);
        }

        void OnOperateMatch(Session s, OperateMatch_Req req, Frame f)
        {
            Game g = GameOf(f);
            Room room = g == null ? null : SeatTable(g, s.Role.Id);
            PosInfo pos = room == null ? null : SeatOf(room, s.Role.Id);
            if (pos == null || !room.InHand || room.Info.game.position != pos.posid) { s.Send(new OperateMatch_Res { code = 202005, table_id = req.table_id }, f.Room); return; }
            Act(room, pos, req.type, req.num);
        }

        void OnShowPokerMatch(Session s, ShowPokerMatch_Req req, Frame f)
        {
            Game g = GameOf(f);
            Room table = g == null ? null : SeatTable(g, s.Role.Id);
            PosInfo pos = table == null ? null : SeatOf(table, s.Role.Id);
            List<int> c;
            if (pos == null || !table.Hole.TryGetValue(pos.posid, out c)) { s.Send(new ShowPokerMatch_Res { code = 202004, table_id = req.table_id }, f.Room); return; }
            s.Send(new ShowPokerMatch_Res { code = 0, table_id = table.Id, which_card = req.which_card, is_show = true }, g.Idx);
            ToRoom(table, new ShowPokerMatch { table_id = table.Id, pos_id = pos.posid, hand1 = c[0], hand2 = c[1], hand3 = c.Count > 3 ? c[2] : 0, hand4 = c.Count > 3 ? c[3] : 0, time = Now }, s.Role.Id);
        }

        /// <summary>The table in the SNG form, with only the viewer's own cards face up.</summary>
        TableInfo TableView(Room room, int roleId)
        {
            RoomInfo v = roleId == 0 ? room.Info : ViewFor(room, roleId);
            var run = new MatchRunValue { cur_oper_pos = v.game.position, oper_timeout = v.game.timeout, deler_pos = room.Dealer, sb_pos = room.SbPos, bb_pos = room.BbPos };
            run.cur_step = !room.InHand ? MatchStep.MSP_PREPARE : room.Street == 1 ? MatchStep.MSP_BET_PREFLOP : room.Street == 2 ? MatchStep.MSP_BET_FLOP : room.Street == 3 ? MatchStep.MSP_BET_TURN : MatchStep.MSP_BET_RIVER;
            run.public_card.AddRange(v.potinfo.card);
            var t = new TableInfo { table_id = room.Id, table_status = room.InHand ? TableStatus.TS_RUNNING : TableStatus.TS_WAIT_HAND, bb = room.Big, ante = room.Match.Ante, hand_num = room.HandNum, run_value = run };
            foreach (PosInfo p in v.pos)
            {
                PosStatus_Match st = p.roleid_cur == 0 ? PosStatus_Match.PSM_AVAILABLE : !room.Hole.ContainsKey(p.posid) ? PosStatus_Match.PSM_WAIT
                    : room.Folded.Contains(p.posid) ? PosStatus_Match.PSM_FOLD : p.isallin ? PosStatus_Match.PSM_ALLIN : PosStatus_Match.PSM_IN_THE_GAME;
                t.pos_info.Add(new PosInfo_Match { pos_id = p.posid, pos_status = st, player_id = p.roleid_cur, hand1 = p.hand1, hand2 = p.hand2, hand3 = p.hand3, hand4 = p.hand4, remaining = Stack(room, p), hand_bet = p.bet, round_bet = p.num, is_auto = p.status == PosStatus.POS_KEEP });
            }
            return t;
        }

        /// <summary>After each SNG hand at a table: knocks out its empty stacks, ends the game with one player left,
        /// and else evens the tables out.</summary>
        void MatchHandDone(Room room)
        {
            Game g = room.Match;
            int left = 0;
            foreach (Room t in OpenTables(g)) left += Seated(t);
            // Those knocked out in the same hand: the one who started it with fewer chips ranks lower.
            var busted = room.Info.pos.FindAll(p => p.roleid_cur > 0 && Stack(room, p) <= 0);
            busted.Sort((a, b) => a.bet - b.bet);
            foreach (PosInfo p in busted)
            {
                int id = p.roleid_cur;
                PlayerInfo_Item item = g.Player(id);
                item.role_status = PlayerStatus.PS_FAILURE;
                item.game_ranking = left--;
                item.cur_jetton = 0;
                g.Out.Add(id);
                SendTo(id, new NoticePlayerFinish { rank = item.game_ranking }, g.Idx);
                Vacate(room, p);
            }
            // the money bubble: all those left are now paid
            int paid = PrizeRows(g, g.Players.Count).Count;
            if (left > 1 && left <= paid && left + busted.Count > paid)
            {
                foreach (PlayerInfo_Item p in g.Players) SendTo(p.role_info.role_id, MsgCode.NOTICE_MONEY_ROUND, g.Idx);
            }
            g.ChangeT = Now;
            if (left > 1) { Balance(g, room, left); return; }
            foreach (Room t in OpenTables(g))
            {
                PosInfo last = t.Info.pos.Find(p => p.roleid_cur > 0);
                if (last != null) { g.Player(last.roleid_cur).game_ranking = 1; g.Out.Add(last.roleid_cur); }
            }
            EndGame(g);
        }

        /// <summary>
        /// Between hands at a table: when the players left fit at one table fewer, this table is split up and its
        /// players go to the emptiest tables' free seats; else, with two players more than the emptiest table, one
        /// of its players moves there.
        /// </summary>
        void Balance(Game g, Room room, int left)
        {
            List<Room> open = OpenTables(g);
            if (open.Count > 1 && left <= (open.Count - 1) * g.Opt.seat_num)
            {
                room.Closed = true;
                room.Step++;
                open.Remove(room);
                foreach (PosInfo p in room.Info.pos.FindAll(x => x.roleid_cur > 0)) MoveSeat(g, room, p, Emptiest(open));
                var split = new NoticeSplitTable { table_id = room.Id };
                split.table_list.AddRange(open.ConvertAll(t => t.Id));
                ToGame(g, split);
                foreach (RoleInfoInRoom r in room.Info.roleinfo) { if (g.Player(r.id) == null && r.id != g.CreatorId) SendTo(r.id, split, g.Idx); }
                room.Info.roleinfo.Clear();
                foreach (Room t in open) MaybeStartHand(t);
                return;
            }
            Room least = Emptiest(open);
            if (Seated(room) - Seated(least) < 2) return;
            MoveSeat(g, room, room.Info.pos.FindLast(p => p.roleid_cur > 0), least);
            MaybeStartHand(least);
        }

        /// <summary>Seats a player at a free seat of another table: the game hears where from, the new table who sits where.</summary>
        void MoveSeat(Game g, Room from, PosInfo pos, Room to)
        {
            int id = pos.roleid_cur;
            RoleInfoInRoom r = InRoom(from, id);
            PosInfo free = to.Info.pos.Find(p => p.roleid_cur == 0);
            Vacate(from, pos);
            from.Info.roleinfo.Remove(r);
            if (from.Bots.Remove(id)) to.Bots.Add(id);
            to.Info.roleinfo.RemoveAll(x => x.id == id);
            to.Info.roleinfo.Add(r);
            TakeSeat(to, free, id);
            g.Player(id).table_id = to.Id;
            ToGame(g, new NoticePlayerFrom { table_id = from.Id, role_id = id, to_table_id = to.Id });
            ToRoom(to, new NoticePlayerTo { table_id = to.Id, role_id = id, pos_id = free.posid, jetton = r.jetton, time = Now });
        }

        /// <summary>Pays the prizes by cfg_sng_bonus (share of all fees by place) and sends the result.</summary>
        void EndGame(Game g)
        {
            g.Status = GameStatus_Match.GSM_FINISH;
            g.FinishT = Now;
            foreach (Room t in g.Tables) { t.Closed = true; t.Step++; }
            int pool = g.Fee * g.Players.Count;
            int n = g.Players.Count;
            List<string[]> rows = PrizeRows(g, n);
            // shares in thousandths of a percent, as the client's reward table reads them; what rounding leaves goes to first place
            int rest = pool;
            foreach (string[] row in rows) rest -= (int)((long)pool * Config.Int(row, 2) / 100000);
            var record = g.Record = new MatchRecord { base_info = g.Base, match_set = g.Opt, end_info = new GameEndInfo { start_t = g.StartT, finish_t = g.FinishT, player_num = n, man_time = n, bonus = pool } };
            foreach (PlayerInfo_Item p in g.Players)
            {
                string[] prize = rows.Find(r => Config.Int(r, 1) == p.game_ranking);
                int bonus = prize == null ? 0 : (int)((long)pool * Config.Int(prize, 2) / 100000) + (p.game_ranking == 1 && rows.Count > 1 ? rest : 0);
                g.Bonus[p.role_info.role_id] = bonus;
                Role r = GetRole(p.role_info.role_id);
                if (r != null && bonus > 0) SetProp(r, PropGold, r.Info.roletreasure.gold + bonus, (PropsChangeCause)2);
                int hands = 0;
                foreach (Room t in g.Tables) hands += t.Hands.FindAll(h => h.Result.ContainsKey(p.role_info.role_id)).Count;
                record.player_info.Add(new MatchRecord_Role { role_info = p.role_info, result = bonus - g.Fee, ranking = p.game_ranking, hands = hands });
            }
            CountGame(g);
            ToGame(g, new BCMatchResult { result = record });
            Club c = ClubOf(g.ClubId);
            if (c != null) ToClub(c, new NoticeMatchOverToAll { m_name = g.Opt.game_name, club_id = c.Id });
        }

        /// <summary>The prize rows of cfg_sng_bonus as the client reads them: by the smallest player count not below
        /// the entrants (else the largest), or by the number of places paid for a fixed count or share.</summary>
        List<string[]> PrizeRows(Game g, int n)
        {
            List<string[]> rows = Config.Rows("cfg_sng_bonus.txt");
            int paid = g.Opt.award_type == GameAwardType.GWT_FIXED_PAID ? g.Opt.award_param
                : g.Opt.award_type == GameAwardType.GWT_FIXED_RATE ? (g.Opt.award_param * n + 99) / 100 : 0;
            if (paid > 0 && rows.Exists(r => Config.Int(r, 3) == paid)) return rows.FindAll(r => Config.Int(r, 3) == paid && Config.Int(r, 0) == Config.Int(rows.Find(x => Config.Int(x, 3) == paid), 0));
            int key = 0;
            foreach (string[] r in rows) { int k = Config.Int(r, 0); if ((k >= n && (key < n || k < key)) || (key < n && k > key)) key = k; }
            return rows.FindAll(r => Config.Int(r, 0) == key);
        }

        /// <summary>Operator lines: "sng" lists the games, "join &lt;game&gt;" signs a stand-in player up, "level &lt;game&gt;" raises a running game's blinds now.</summary>
        string SngOperator(string verb, string arg)
        {
            Game g;
            int n;
            if (verb == "join")
            {
                // a stand-in player signs up, as a person would
                if (!int.TryParse(arg, out n) || !Games.TryGetValue(n, out g) || g.Status != GameStatus_Match.GSM_CREATE) return "no such waiting game";
                int id = m_nextBotId++;
                var bot = new PlayerInfo_Item { role_info = new PlayerInfo_Simp { role_id = id, role_name = "Bot" + (id - 900000) }, role_status = PlayerStatus.PS_SIGN_UP, sign_up_t = Now, cur_jetton = g.Stack, table_id = -1 };
                g.Players.Add(bot);
                g.ChangeT = Now;
                if (g.Opt.is_need_agreed)
                {
                    // the creator has to agree first
                    bot.role_status = PlayerStatus.PS_APPLY;
                    SendTo(g.CreatorId, new ApplySignUP_Req { applyer_info = bot.role_info, match_name = g.Opt.game_name, invitation = g.Invitation }, g.Idx);
                    return "game " + g.Idx + " " + id + " applied";
                }
                ToGame(g, new NoticeJoinGame { role_info = bot.role_info, is_join = true });
                string said = "game " + g.Idx + " signed " + SignedCount(g) + "/" + g.Opt.need_num;
                if (SignedCount(g) >= g.Opt.need_num) StartGame(g);
                return said;
            }
            if (verb == "level")
            {
                if (!int.TryParse(arg, out n) || !Games.TryGetValue(n, out g) || g.Tables.Count == 0) return "no such running game";
                LevelUp(g, g.Level);
                return "game " + g.Idx + " level " + g.Level + " blinds " + g.Tables[0].Small + "/" + g.Tables[0].Big + " ante " + g.Ante;
            }
            var sb = new System.Text.StringBuilder();
            foreach (Game x in Games.Values)
            {
                sb.Append("game " + x.Idx + " " + x.Opt.game_name + " invitation " + x.Invitation + " " + x.Status + " level " + x.Level + " players");
                foreach (PlayerInfo_Item p in x.Players) sb.Append(" " + p.role_info.role_id + ":" + p.role_status + (p.game_ranking > 0 ? "#" + p.game_ranking : "") + (x.Bonus.ContainsKey(p.role_info.role_id) ? "+" + x.Bonus[p.role_info.role_id] : ""));
                if (x.Tables.Count > 0) sb.Append(" tables");
                foreach (Room t in OpenTables(x)) sb.Append(" " + t.Id + ":" + Seated(t));
                sb.Append('\n');
            }
            return sb.ToString() + Games.Count + " games";
        }

        void AddMatchHistory(int roleId, List<HistoryRecord_Match> list)
        {
            foreach (Game g in Games.Values)
            {
                PlayerInfo_Item p = g.Player(roleId);
                if (p == null || g.Status != GameStatus_Match.GSM_FINISH) continue;
                list.Add(new HistoryRecord_Match
                {
                    game_id = g.Base.game_id, game_name = g.Opt.game_name, createor_info = g.Base.createor_info, buy_in = g.Fee, start_t = g.StartT, finish_t = g.FinishT,
                    level_time = g.LevelMinutes, bonus = g.Bonus.ContainsKey(roleId) ? g.Bonus[roleId] : 0, tp_type = g.Opt.tp_type, match_type = g.Opt.match_type,
                    buy_num = 1, club_info = g.Base.club_info, player_num = g.Players.Count, ranking = p.game_ranking,
                });
            }
        }
    }
}
