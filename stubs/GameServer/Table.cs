// Stands in for the game's server: rooms found by invitation code, seats, buy-ins and hands played
// with stand-in players that check or call.
using System;
using System.Collections.Generic;
using System.Threading;
using GameProtocol;

namespace GameServer
{
    /// <summary>One finished hand: who played, the board, and what each seat won or lost.</summary>
    public class HandRecord
    {
        public long GameId;
        public int RoomId, Hand, Time;
        public string RoomName;
        public List<int> Board = new List<int>();
        public Dictionary<int, int> Result = new Dictionary<int, int>();   // role id -> chips won minus bet
        public Dictionary<int, List<int>> Cards = new Dictionary<int, List<int>>();
    }

    public class Room
    {
        public int Id, Invitation, OwnerId, ClubId;
        public RoomInfo Info;
        public int Small = 1, Big = 2, MinBuy = 200;
        public bool Started, Paused, Closed;
        public int HandNum;
        public readonly List<int> Bots = new List<int>();
        public readonly List<HandRecord> Hands = new List<HandRecord>();
        // the hand being played
        public bool InHand;
        public List<int> Deck;
        public readonly Dictionary<int, List<int>> Hole = new Dictionary<int, List<int>>();   // posid -> cards
        public readonly HashSet<int> Folded = new HashSet<int>(), Acted = new HashSet<int>();
        public int Street, HighBet, MinRaise, Dealer = -1, Step;
        public int SbPos = -1, BbPos = -1, StraddleRole;
        /// <summary>Set when this is an SNG game's table; its frames then carry the game's index.</summary>
        public Game Match;
        public int Idx { get { return Match != null ? Match.Idx : Id; } }
        public RoomOptions Opt { get { return Info.option; } }
        public bool Omaha { get { return Opt.game_type != GameType.GT_HOLDEM; } }
    }

    public partial class World
    {
        public readonly Dictionary<int, Room> Rooms = new Dictionary<int, Room>();
        public string GmNotice = "";
        public readonly Dictionary<int, byte[]> Icons = new Dictionary<int, byte[]>();
        public readonly List<string> Feedback = new List<string>();
        public readonly HashSet<string> Collected = new HashSet<string>();
        readonly Random m_rand = new Random();
        int m_nextRoomId = 1001, m_nextBotId = 900001, m_nextIconId = 1001;
        long m_nextGameId = 1;
        const int TurnSeconds = 15;

        void RegisterTable()
        {
            On<CreateRoom_Req>(OnCreateRoom);
            On<EnterGame_Req>(OnEnterGame);
            On<SitDown_Req>(OnSitDown);
            On<BuyJettons_Req>(OnBuyJettons);
            On<OperGame_Req>(OnOperGame);
            On<OperOption_Req>(OnOperOption);
            On<HouseOwnerOper_Req>(OnHouseOwnerOper);
            On<ChatInRoom_Req>(OnChatInRoom);
            On<ShowPoker_Req>(OnShowPoker);
            On<GetRoomInfo_Req>(OnGetRoomInfo);
            On<GetGameRecord_Req>(OnGetGameRecord);
            On<UploadingIcon_Req>(OnUploadingIcon);
        }

        /// <summary>Timers waiting to fire (held here so they are not collected first).</summary>
        readonly HashSet<Timer> m_timers = new HashSet<Timer>();

        /// <summary>Runs an action later, under Lock.</summary>
        public void Later(int ms, Action a)
        {
            Timer t = null;
            t = new Timer(_ =>
            {
                lock (Lock)
                {
                    m_timers.Remove(t);
                    try { a(); } catch (Exception e) { Console.WriteLine(e); }
                }
                t.Dispose();
            }, null, Timeout.Infinite, Timeout.Infinite);
            lock (Lock) m_timers.Add(t);
            t.Change(ms, Timeout.Infinite);
        }

        Room RoomOf(Frame f) { Room r; Rooms.TryGetValue(f.Room, out r); return r; }

        /// <summary>Sends to every role in the room except one.</summary>
        void ToRoom(Room room, object msg, int except = 0)
        {
            foreach (RoleInfoInRoom r in room.Info.roleinfo)
            {
                if (r.id != except) SendTo(r.id, msg, room.Idx);
            }
        }

        PosInfo Seat(Room room, int posid) { return room.Info.pos.Find(p => p.posid == posid); }
        PosInfo SeatOf(Room room, int roleId) { return room.Info.pos.Find(p => p.roleid_cur == roleId && roleId > 0); }
        RoleInfoInRoom InRoom(Room room, int roleId) { return room.Info.roleinfo.Find(r => r.id == roleId); }

        /// <summary>The room as one role sees it: only its own hole cards face up.</summary>
        RoomInfo ViewFor(Room room, int roleId)
        {
            RoomInfo v = ProtoBuf.Serializer.DeepClone(room.Info);
            PosInfo mine = SeatOf(room, roleId);
            List<int> cards;
            if (mine != null && room.InHand && room.Hole.TryGetValue(mine.posid, out cards))
            {
                PosInfo p = v.pos.Find(x => x.posid == mine.posid);
                p.hand1 = cards[0]; p.hand2 = cards[1];
                if (cards.Count > 3) { p.hand3 = cards[2]; p.hand4 = cards[3]; }
            }
            return v;
        }

        // ---------------- rooms ----------------

        void OnCreateRoom(Session s, CreateRoom_Req req, Frame f)
        {
            var room = new Room { Id = m_nextRoomId++, OwnerId = s.Role.Id, ClubId = req.clubid };
            do room.Invitation = m_rand.Next(100000, 1000000); while (FindByInvitation(room.Invitation) != null);
            foreach (string[] row in Config.Rows("cfg_set.txt"))
            {
                if (Config.Int(row, 0) == req.options.para_id) { room.Small = Config.Int(row, 1); room.Big = Config.Int(row, 2); room.MinBuy = Config.Int(row, 3); }
            }
            if (req.options.num < 2) req.options.num = 2;
            // a room starts with its voice on (an unset false cannot be told from a false on the wire)
            req.options.voice = true;
            room.Info = new RoomInfo
            {
                option = req.options,
                roomid = room.Id,
                baseinfo = new RoomBaseInfo { id = room.Id, status = RoomStatus.FREE_ROOM, invitation = room.Invitation, houseownerid = s.Role.Id, buildtime = Now, club_id = req.clubid, game_type = req.options.game_type, game_id = m_nextGameId++ },
                game = new GameInfo { position = -1, timeout = TurnSeconds },
                potinfo = new PotInfo(),
            };
            for (int i = 0; i < req.options.num; i++) room.Info.pos.Add(new PosInfo { posid = i, status = PosStatus.POS_FREE, roleStatus = RoleStatus.LOOKER });
            room.Info.roleinfo.Add(NewInRoom(s.Role.Id, s.Role.Name, s.Role.Icon));
            room.Info.roleinfo[0].maxbuy = MaxBuy(room);
            Rooms[room.Id] = room;
            Console.WriteLine("room " + room.Id + " made, invitation " + room.Invitation);
            s.Send(new CreateRoom_Res { code = 0, invitation_code = room.Invitation, roominfo = room.Info }, room.Id);
            RoomCreatedInClub(room);
            if (room.Opt.time > 0) Later(room.Opt.time * 60000, () => StartedInTime(room));
        }

        RoleInfoInRoom NewInRoom(int id, string name, int icon)
        {
            return new RoleInfoInRoom { id = id, name = name, icon = icon, position = -1, role_where = RoleWhere.ROLE_IN_ROOM };
        }

        /// <summary>A guest's total buy-in cap: the room's max_buy in minimum buy-ins, -1 for none.</summary>
        int MaxBuy(Room room) { return room.Opt.max_buy == -1 ? -1 : room.Opt.max_buy * room.MinBuy; }

        public Room FindByInvitation(int code)
        {
            foreach (Room r in Rooms.Values) { if (r.Invitation == code && !r.Closed) return r; }
            return null;
        }

        void OnEnterGame(Session s, EnterGame_Req req, Frame f)
        {
            Room room = FindByInvitation(req.invitation);
            if (room == null)
            {
                // An SNG game is entered by its code too.
                if (EnterMatch(s, req.invitation)) return;
                s.Send(new EnterGame_Res { code = 202001 });
                return;
            }
            if (AskToEnter(s, room)) return;
            if (InRoom(room, s.Role.Id) == null)
            {
                room.Info.roleinfo.Add(NewInRoom(s.Role.Id, s.Role.Name, s.Role.Icon));
                InRoom(room, s.Role.Id).maxbuy = MaxBuy(room);
                ToRoom(room, new EnterRoom { info = room.Info }, s.Role.Id);
            }
            s.Send(new EnterGame_Res { code = 0, type = MatchType.MT_TD, room = new GoBackEnterRoom { room_id = room.Id, info = ViewFor(room, s.Role.Id) } }, room.Id);
        }

        void OnGetRoomInfo(Session s, GetRoomInfo_Req req, Frame f)
        {
            Room room;
            if (!Rooms.TryGetValue(req.roomid > 0 ? req.roomid : f.Room, out room)) { s.Send(new GetRoomInfo_Res { code = 202001 }, f.Room); return; }
            s.Send(new GetRoomInfo_Res { code = 0, roominfo = ViewFor(room, s.Role.Id) }, room.Id);
        }

        void OnSitDown(Session s, SitDown_Req req, Frame f)
        {
            Room room = RoomOf(f);
            if (room == null || room.Closed) { s.Send(new SitDown_Res { code = 202001 }, f.Room); return; }
            PosInfo pos = Seat(room, req.pos);
            if (pos == null || (pos.roleid_cur > 0 && pos.roleid_cur != s.Role.Id)) { s.Send(new SitDown_Res { code = 202002 }, f.Room); return; }
            PosInfo old = SeatOf(room, s.Role.Id);
            if (old != null && old != pos) { Vacate(room, old); }
            TakeSeat(room, pos, s.Role.Id);
            s.Send(new SitDown_Res { code = 0, pos = req.pos, time = Now }, room.Id);
            ToRoom(room, new SitDown { topos = req.pos, roleid = s.Role.Id }, s.Role.Id);
        }

        void TakeSeat(Room room, PosInfo pos, int roleId)
        {
            pos.roleid_cur = roleId;
            pos.status = PosStatus.POS_BUSY;
            pos.roleStatus = RoleStatus.ROLE_WATCH;
            pos.num = pos.bet = 0;
            pos.hand1 = pos.hand2 = pos.hand3 = pos.hand4 = 0;
            pos.isallin = false;
            InRoom(room, roleId).position = pos.posid;
        }

        void Vacate(Room room, PosInfo pos)
        {
            if (room.InHand && room.Hole.ContainsKey(pos.posid)) room.Folded.Add(pos.posid);
            RoleInfoInRoom r = InRoom(room, pos.roleid_cur);
            if (r != null) r.position = -1;
            pos.roleid_pre = pos.roleid_cur;
            pos.roleid_cur = 0;
            pos.status = PosStatus.POS_FREE;
            pos.roleStatus = RoleStatus.LOOKER;
        }

        void OnBuyJettons(Session s, BuyJettons_Req req, Frame f)
        {
            Room room = RoomOf(f);
            RoleInfoInRoom me = room == null ? null : InRoom(room, s.Role.Id);
            if (me == null || room.Closed || req.num <= 0) { s.Send(new BuyJettons_Res { code = 202001 }, f.Room); return; }
            // chips are paid in gold, with the service fee of cfg_cost.txt
            int cost = req.num;
            foreach (string[] row in Config.Rows("cfg_cost.txt")) { if (Config.Int(row, 0) <= req.num) cost = req.num + Config.Int(row, 1); }
            if (GetProp(s.Role, PropGold) < cost) { s.Send(new BuyJettons_Res { code = 202001 }, f.Room); return; }
            SetProp(s.Role, PropGold, GetProp(s.Role, PropGold) - cost, PropsChangeCause.PROPS_BUU_JETTON);
            // buying for a free seat while standing takes that seat ("buy in and sit down")
            PosInfo seat = Seat(room, req.position);
            if (me.position == -1 && seat != null && seat.roleid_cur == 0)
            {
                TakeSeat(room, seat, s.Role.Id);
                ToRoom(room, new SitDown { topos = seat.posid, roleid = s.Role.Id });
            }
            me.jetton += req.num;
            me.total += req.num;
            s.Send(new BuyJettons_Res { code = 0, num = req.num, position = req.position, time = Now }, room.Id);
            ToRoom(room, new BuyJettons { roominfo = me, position = req.position, time = Now }, s.Role.Id);
            MaybeStartHand(room);
        }

        void OnOperOption(Session s, OperOption_Req req, Frame f)
        {
            Room room = RoomOf(f);
            if (room == null) { s.Send(new OperOption_Res { code = 202001 }, f.Room); return; }
            PosInfo pos = SeatOf(room, s.Role.Id);
            // standing up, sitting out and coming back need a seat
            if (pos == null && req.type != OptionType.EXIT) { s.Send(new OperOption_Res { code = 202004 }, room.Id); return; }
            bool wasActor = pos != null && room.InHand && room.Info.game.position == pos.posid;
            if (pos != null && (req.type == OptionType.STAND || req.type == OptionType.EXIT)) Vacate(room, pos);
            else if (pos != null && req.type == OptionType.KEEP_PLACE) pos.status = PosStatus.POS_KEEP;
            else if (pos != null && req.type == OptionType.BACK_PLACE) pos.status = PosStatus.POS_BUSY;
            s.Send(new OperOption_Res { code = 0, type = req.type, time = Now }, room.Id);
            ToRoom(room, new OperOption { roleid = s.Role.Id, type = req.type, time = Now }, s.Role.Id);
            if (req.type == OptionType.EXIT) room.Info.roleinfo.RemoveAll(r => r.id == s.Role.Id);
            if (room.InHand && wasActor && req.type == OptionType.KEEP_PLACE) Act(room, pos, OperType.CHECK, 0);
            // (a hand settled keeps InHand till the next is dealt, with no turn: leaving then settles nothing again)
            else if (room.InHand && room.Info.game.position != -1 && (wasActor || InHandCount(room) < 2) && req.type != OptionType.KEEP_PLACE) NextTurn(room, false);
            else MaybeStartHand(room);
        }

        void OnHouseOwnerOper(Session s, HouseOwnerOper_Req req, Frame f)
        {
            Room room = RoomOf(f);
            if (room == null || room.Closed) { s.Send(new HouseOwnerOper_Res { code = 202030 }, f.Room); return; }
            if (room.OwnerId != s.Role.Id) { s.Send(new HouseOwnerOper_Res { code = 202003 }, room.Id); return; }
            OperTypeByHouseOwner oper = req.oper;
            switch (oper)
            {
                case OperTypeByHouseOwner.START:
                case OperTypeByHouseOwner.RESTART:
                    if (!room.Started)
                    {
                        // The first start also starts the room's clock and seats the stand-in players.
                        oper = OperTypeByHouseOwner.START;
                        room.Started = true;
                        room.Info.baseinfo.starttime = Now;
                        room.Info.baseinfo.endtime = room.Opt.time > 0 ? Now + room.Opt.time * 60 : 0;
                        FillBots(room);
                    }
                    room.Paused = false;
                    room.Info.baseinfo.status = RoomStatus.ROOM_RUNNING;
                    break;
                case OperTypeByHouseOwner.STOP:
                    room.Paused = true;
                    room.Info.baseinfo.status = RoomStatus.ROOM_PAUSE;
                    break;
                case OperTypeByHouseOwner.CLOSE_VOICE: room.Opt.voice = false; break;
                case OperTypeByHouseOwner.OPEN_VOICE: room.Opt.voice = true; break;
                case OperTypeByHouseOwner.OPENT_STRANGER_LIMI: room.Opt.stranger = true; break;
                case OperTypeByHouseOwner.CLOSE_STRANGER_LIMI: room.Opt.stranger = false; break;
            }
            s.Send(new HouseOwnerOper_Res { code = 0, oper = oper }, room.Id);
            ToRoom(room, new HouseOwnerOper { oper = oper }, s.Role.Id);
            if (oper == OperTypeByHouseOwner.CLOSE_DOWN) CloseRoom(room);
            else MaybeStartHand(room);
        }

        /// <summary>Stand-in players take the empty seats, leaving one free for another guest.</summary>
        void FillBots(Room room)
        {
            int free = room.Info.pos.FindAll(p => p.roleid_cur == 0).Count;
            int seated = room.Info.pos.Count - free;
            int want = Math.Max(free - 1, seated < 2 ? 2 - seated : 0);
            foreach (PosInfo pos in room.Info.pos)
            {
                if (want == 0) break;
                if (pos.roleid_cur != 0) continue;
                int id = m_nextBotId++;
                RoleInfoInRoom bot = NewInRoom(id, "Bot" + (id - 900000), 0);
                bot.jetton = bot.total = room.MinBuy * Math.Max(1, room.Opt.small_buy / 50);
                room.Info.roleinfo.Add(bot);
                room.Bots.Add(id);
                TakeSeat(room, pos, id);
                ToRoom(room, new SitDown { topos = pos.posid, roleid = id });
                ToRoom(room, new BuyJettons { roominfo = bot, position = pos.posid, time = Now });
                want--;
            }
        }

        void CloseRoom(Room room)
        {
            room.Closed = true;
            room.InHand = false;
            room.Step++;
            room.Info.baseinfo.status = RoomStatus.ROOM_BREAKUP;
            room.Info.baseinfo.endtime = Now;
            ToRoom(room, new BroadcastGameRecord { result = new RoomRecord() });
            RoomClosedInClub(room);
        }

        /// <summary>At the end of a room's time (looked at again if the host lengthened it): closed if never started.</summary>
        void StartedInTime(Room room)
        {
            int left = room.Info.baseinfo.buildtime + room.Opt.time * 60 - Now;
            if (left > 0) Later(left * 1000, () => StartedInTime(room));
            else if (!room.Started) NotStarted(room);
        }

        /// <summary>The host never started the room in its time: the room is told (the message has no body) and closed.</summary>
        void NotStarted(Room room)
        {
            if (room.Closed) return;
            ToRoom(room, MsgCode.BROADCAST_CLOSE_ROOM_HONOTCLICK);
            CloseRoom(room);
        }

        void OnChatInRoom(Session s, ChatInRoom_Req req, Frame f)
        {
            Room room = RoomOf(f);
            if (room == null) { s.Send(new ChatInRoom_Res { code = 202001 }, f.Room); return; }
            int paid = req.type == (int)ChatType.CHAT_ACTION ? PayAction(s.Role, req.id) : 0;
            if (paid != 0) { s.Send(new ChatInRoom_Res { code = paid }, room.Id); return; }
            s.Send(new ChatInRoom_Res { code = 0 }, room.Id);
            ToRoom(room, new ChatInRoom { type = req.type, roleid = s.Role.Id, id = req.id, topos = req.topos, voice = req.voice }, s.Role.Id);
        }

        void OnShowPoker(Session s, ShowPoker_Req req, Frame f)
        {
            Room room = RoomOf(f);
            PosInfo pos = room == null ? null : SeatOf(room, s.Role.Id);
            List<int> cards;
            if (pos == null || !room.Hole.TryGetValue(pos.posid, out cards)) { s.Send(new ShowPoker_Res { code = 202004 }, f.Room); return; }
            s.Send(new ShowPoker_Res { code = 0, which = req.which, isshow = true }, room.Id);
            ToRoom(room, new ShowPoker { pos = pos.posid, value1 = cards[0], value2 = cards[1], value3 = cards.Count > 3 ? cards[2] : 0, value4 = cards.Count > 3 ? cards[3] : 0, time = Now }, s.Role.Id);
        }

        void OnUploadingIcon(Session s, UploadingIcon_Req req, Frame f)
        {
            int id = m_nextIconId++;
            Icons[id] = req.icon;
            s.Send(new UploadingIcon_Res { code = 0, key = req.key, icon_id = id });
        }

        // ---------------- a hand ----------------

        int Stack(Room room, PosInfo pos) { RoleInfoInRoom r = InRoom(room, pos.roleid_cur); return r == null ? 0 : r.jetton; }

        List<PosInfo> InHandSeats(Room room)
        {
            return room.Info.pos.FindAll(p => room.Hole.ContainsKey(p.posid) && !room.Folded.Contains(p.posid));
        }

        int InHandCount(Room room) { return InHandSeats(room).Count; }

        /// <summary>Next seat after posid (round the table) that matches.</summary>
        int NextSeat(Room room, int posid, Predicate<PosInfo> match)
        {
            int n = room.Info.pos.Count;
            for (int i = 1; i <= n; i++)
            {
                PosInfo p = room.Info.pos[(posid + i + n) % n];
                if (match(p)) return p.posid;
            }
            return -1;
        }

        /// <summary>A seat dealt in: taken, with chips, and not kept while away (in an SNG away seats are dealt in and fold).</summary>
        bool Dealable(Room room, PosInfo p)
        {
            return p.roleid_cur > 0 && Stack(room, p) > 0 && (p.status != PosStatus.POS_KEEP || room.Match != null);
        }

        bool HasGuest(Room room) { return room.Info.roleinfo.Exists(r => !room.Bots.Contains(r.id)); }

        void MaybeStartHand(Room room)
        {
            if (room.InHand || !room.Started || room.Paused || room.Closed) return;
            // Stand-in players do not play on once every guest has left (an SNG's tables play while any of them has one).
            if (!(room.Match == null ? HasGuest(room) : room.Match.Tables.Exists(HasGuest))) return;
            if (room.Info.pos.FindAll(p => Dealable(room, p)).Count < 2) return;
            room.InHand = true;
            int step = ++room.Step;
            Later(1500, () => { if (room.Step == step) StartHand(room); });
        }

        void StartHand(Room room)
        {
            var players = room.Info.pos.FindAll(p => Dealable(room, p));
            if (players.Count < 2 || room.Paused || room.Closed) { room.InHand = false; return; }
            room.HandNum++;
            room.Hole.Clear();
            room.Folded.Clear();
            room.Acted.Clear();
            room.Info.potinfo.card.Clear();
            room.Info.potinfo.pot.Clear();
            room.Deck = Poker.ShuffledDeck();
            foreach (PosInfo p in room.Info.pos)
            {
                p.num = p.bet = 0;
                p.hand1 = p.hand2 = p.hand3 = p.hand4 = 0;
                p.isallin = false;
                p.isstraddle = false;
                if (p.status == PosStatus.POS_DELER_BUSY) p.status = PosStatus.POS_BUSY;
                p.roleStatus = p.roleid_cur > 0 ? RoleStatus.ROLE_WATCH : RoleStatus.LOOKER;
            }
            List<int> given;
            // cards set by the operator go to the role's next hand in a room (not at an SNG table it still sits at)
            bool cash = room.Match == null;
            foreach (PosInfo p in players) { if (cash && NextHole.TryGetValue(p.roleid_cur, out given)) room.Deck.RemoveAll(given.Contains); }
            foreach (PosInfo p in players)
            {
                var cards = new List<int>();
                if (cash && NextHole.TryGetValue(p.roleid_cur, out given)) { cards.AddRange(given); NextHole.Remove(p.roleid_cur); }
                for (int i = cards.Count; i < (room.Omaha ? 4 : 2); i++) { cards.Add(room.Deck[0]); room.Deck.RemoveAt(0); }
                room.Hole[p.posid] = cards;
                // What everyone sees of a dealt seat: face-down cards (-1; 0 is no card).
                p.hand1 = p.hand2 = -1;
                if (room.Omaha) p.hand3 = p.hand4 = -1;
                p.roleStatus = RoleStatus.ROLE_PLAYING;
            }
            Predicate<PosInfo> playing = p => room.Hole.ContainsKey(p.posid);
            room.Dealer = NextSeat(room, room.Dealer, playing);
            if (Seat(room, room.Dealer).status == PosStatus.POS_BUSY) Seat(room, room.Dealer).status = PosStatus.POS_DELER_BUSY;
            // Heads-up the dealer posts the small blind.
            int sb = players.Count == 2 ? room.Dealer : NextSeat(room, room.Dealer, playing);
            int bb = NextSeat(room, sb, playing);
            PostAntes(room, players);
            Put(room, Seat(room, sb), Math.Min(room.Small, Stack(room, Seat(room, sb))));
            Put(room, Seat(room, bb), Math.Min(room.Big, Stack(room, Seat(room, bb))));
            room.SbPos = sb;
            room.BbPos = bb;
            // the blinds stay ROLE_PLAYING (the client finds them from the dealer and shows their buttons)
            room.Street = 1;
            room.HighBet = room.Big;
            room.MinRaise = room.Big;
            room.Info.game.position = NextSeat(room, bb, p => CanAct(room, p));
            // A straddle chosen for this hand: the seat after the big blind posts two big blinds and acts last.
            PosInfo utg = Seat(room, NextSeat(room, bb, playing));
            if (room.Opt.straddle && players.Count > 2 && room.StraddleRole > 0 && utg.roleid_cur == room.StraddleRole && Stack(room, utg) > 0)
            {
                Put(room, utg, Math.Min(room.Big * 2, Stack(room, utg)));
                utg.isstraddle = true;
                room.HighBet = room.Big * 2;
                room.Info.game.position = NextSeat(room, utg.posid, p => CanAct(room, p));
            }
            room.StraddleRole = 0;
            room.Info.game.timeout = Now + TurnSeconds;   // the turn's deadline
            ToRoom(room, RoomState(room, 0));
            foreach (RoleInfoInRoom r in room.Info.roleinfo)
            {
                PosInfo mine = SeatOf(room, r.id);
                List<int> cards;
                SendTo(r.id, DealMsg(room, DealEnum.PERFLOP, mine != null && room.Hole.TryGetValue(mine.posid, out cards) ? cards : new List<int>()), room.Idx);
            }
            NextTurn(room, true);
        }

        bool CanAct(Room room, PosInfo p) { return room.Hole.ContainsKey(p.posid) && !room.Folded.Contains(p.posid) && !p.isallin; }

        /// <summary>Moves chips from a seat's stack into its bets.</summary>
        void Put(Room room, PosInfo pos, int n)
        {
            RoleInfoInRoom r = InRoom(room, pos.roleid_cur);
            if (r != null) r.jetton -= n;
            pos.num += n;
            pos.bet += n;
            if (r == null || r.jetton <= 0) { pos.isallin = true; pos.whenallin = Status(room.Street); }
        }

        static GameStatus Status(int street)
        {
            return street == 1 ? GameStatus.GAME_BET_FIRST : street == 2 ? GameStatus.GAME_BET_SECOND : street == 3 ? GameStatus.GAME_BET_THIRD : GameStatus.GAME_BET_FOUR;
        }

        void OnOperGame(Session s, OperGame_Req req, Frame f)
        {
            Room room = RoomOf(f);
            PosInfo pos = room == null ? null : SeatOf(room, s.Role.Id);
            if (pos == null || !room.InHand || room.Info.game.position != pos.posid) { s.Send(new OperGame_Res { code = 202005 }, f.Room); return; }
            Act(room, pos, req.type, req.num);
        }

        /// <summary>One action by the seat to act, answered to it and broadcast to the rest.</summary>
        void Act(Room room, PosInfo pos, OperType type, int num)
        {
            int owe = room.HighBet - pos.num;
            int stack = Stack(room, pos);
            int add = 0;
            if (type == OperType.CHECK && owe > 0) type = OperType.FOLD;
            if (type == OperType.CALL) add = owe;
            else if (type == OperType.RAISE) add = Math.Max(num, owe);
            else if (type == OperType.ALL_IN) add = stack;
            if (add >= stack && type != OperType.FOLD) { add = stack; type = OperType.ALL_IN; }
            CountAction(room, pos, type, add, owe);
            if (type == OperType.FOLD) room.Folded.Add(pos.posid);
            else if (add > 0) Put(room, pos, add);
            if (pos.num > room.HighBet)
            {
                int raise = pos.num - room.HighBet;
                if (raise >= room.MinRaise) { room.MinRaise = raise; room.Acted.Clear(); }
                room.HighBet = pos.num;
            }
            room.Acted.Add(pos.posid);
            if (type == OperType.FOLD) pos.roleStatus = RoleStatus.ROLE_FOLD;
            else if (pos.isallin) pos.roleStatus = RoleStatus.ALL_IN;
            if (room.Match != null)
            {
                SendTo(pos.roleid_cur, new OperateMatch_Res { code = 0, table_id = room.Id, type = type, num = add, time = Now }, room.Idx);
                ToRoom(room, new OperateMatch { table_id = room.Id, pos_id = pos.posid, type = type, num = add, time = Now }, pos.roleid_cur);
            }
            else
            {
                SendTo(pos.roleid_cur, new OperGame_Res { code = 0, type = type, num = add, time = Now }, room.Idx);
                ToRoom(room, new OperGame { type = type, num = add, position = pos.posid, time = Now }, pos.roleid_cur);
            }
            NextTurn(room, false);
        }

        /// <summary>Gives the turn to the next seat, or ends the round or the hand.</summary>
        void NextTurn(Room room, bool first)
        {
            int step = ++room.Step;
            List<PosInfo> live = InHandSeats(room);
            if (live.Count <= 1) { Settle(room); return; }
            int cur = room.Info.game.position;
            List<PosInfo> canAct = live.FindAll(p => !p.isallin);
            bool roundDone = canAct.TrueForAll(p => room.Acted.Contains(p.posid) && p.num >= room.HighBet)
                || (canAct.Count == 1 && canAct[0].num >= room.HighBet) || canAct.Count == 0;
            if (roundDone) { EndRound(room); return; }
            int next = first ? cur : NextSeat(room, cur, p => CanAct(room, p));
            room.Info.game.position = next;
            room.Info.game.timeout = Now + TurnSeconds;
            PosInfo pos = Seat(room, next);
            if (pos.status == PosStatus.POS_KEEP)
            {
                // A seat kept while away checks or folds at once.
                Later(300, () => { if (room.Step == step) Act(room, pos, OperType.CHECK, 0); });
            }
            else if (room.Bots.Contains(pos.roleid_cur))
            {
                Later(900, () => { if (room.Step == step) Act(room, pos, room.HighBet > pos.num ? OperType.CALL : OperType.CHECK, 0); });
            }
            else
            {
                // A guest who lets the clock run out checks, or folds when it owes chips; in an SNG
                // the seat then plays on its own until the player comes back.
                Later(TurnSeconds * 1000, () =>
                {
                    if (room.Step != step) return;
                    if (room.Match != null)
                    {
                        pos.status = PosStatus.POS_KEEP;
                        ToRoom(room, new NoticePlayerAuto { table_id = room.Id, pos_id = pos.posid, is_auto = true });
                    }
                    Act(room, pos, OperType.CHECK, 0);
                });
            }
        }

        /// <summary>Collects the bets and deals the next street, or settles after the river.</summary>
        void EndRound(Room room)
        {
            foreach (PosInfo p in room.Info.pos) p.num = 0;
            room.Info.potinfo.pot.Clear();
            room.Info.potinfo.pot.AddRange(Pots(room).ConvertAll(x => x.Key));
            if (room.Street == 4) { Settle(room); return; }
            // nobody acts until the next card is dealt
            room.Info.game.position = -1;
            int step = ++room.Step;
            Later(1000, () =>
            {
                if (room.Step != step || Squeeze(room)) return;
                room.Street++;
                int n = room.Street == 2 ? 3 : 1;
                var cards = new List<int>();
                for (int i = 0; i < n; i++) { cards.Add(room.Deck[0]); room.Deck.RemoveAt(0); }
                room.Info.potinfo.card.AddRange(cards);
                ToRoom(room, DealMsg(room, room.Street == 2 ? DealEnum.FLOP : room.Street == 3 ? DealEnum.TURN : DealEnum.RIVER, cards));
                SettleInsurance(room, cards);
                room.HighBet = 0;
                room.MinRaise = room.Big;
                room.Acted.Clear();
                room.Info.game.position = room.Dealer;
                // With fewer than two able to bet, the board runs out without betting (nobody is to act).
                if (InHandSeats(room).FindAll(p => !p.isallin).Count < 2)
                {
                    room.Info.game.position = -1;
                    // In an insurance room the player ahead may insure against the cards still to come.
                    if (room.Opt.insurance && room.Match == null && room.Street < 4 && OfferInsurance(room))
                    {
                        InsuranceWait(room, TurnSeconds);
                        return;
                    }
                    room.Step++; EndRound(room); return;
                }
                NextTurn(room, false);
            });
        }

        /// <summary>
        /// Tells the room who is ahead (type 1) and, for each player behind (type 0), the cards still in the deck that
        /// would put him ahead; false when nobody is behind.
        /// </summary>
        bool OfferInsurance(Room room)
        {
            List<PosInfo> live = InHandSeats(room);
            List<int> board = room.Info.potinfo.card;
            PosInfo lead = live[0];
            foreach (PosInfo p in live) { if (Poker.Best(room.Hole[p.posid], board) > Poker.Best(room.Hole[lead.posid], board)) lead = p; }
            var begin = new InsuranceBegin { end_time = Now + TurnSeconds, rub_role_id = lead.roleid_cur };
            begin.player_hands.Add(new InsuranceHands { type = 1, player_id = lead.roleid_cur });
            foreach (PosInfo p in live)
            {
                if (p == lead) continue;
                var hand = new InsuranceHands { type = 0, player_id = p.roleid_cur };
                foreach (int c in room.Deck)
                {
                    var next = new List<int>(board) { c };
                    if (Poker.Best(room.Hole[p.posid], next) > Poker.Best(room.Hole[lead.posid], next)) hand.outs.Add(c);
                }
                if (hand.outs.Count > 0) begin.player_hands.Add(hand);
            }
            if (begin.player_hands.Count < 2) return false;
            BeginInsurance(room, begin);
            return true;
        }

        /// <summary>
        /// Operator "rub roleid": the role squeezes the next card dealt in the hand it plays (the room sees the squeeze
        /// until the card is shown or the time runs out).
        /// </summary>
        string Rub(string[] w)
        {
            int id;
            if (w.Length < 1 || !int.TryParse(w[0], out id)) return "rub <roleid>";
            foreach (Room room in Rooms.Values)
            {
                PosInfo pos = SeatOf(room, id);
                if (pos == null || !room.InHand || room.Deck == null || room.Match != null) continue;
                m_rubApplies[room.Id] = new KeyValuePair<int, int>(id, room.HandNum);
                return "rub in room " + room.Id;
            }
            return "role " + id + " plays no hand";
        }

        /// <summary>Hole cards set by the operator for a role's next hand (role id -> cards).</summary>
        public readonly Dictionary<int, List<int>> NextHole = new Dictionary<int, List<int>>();

        /// <summary>Operator "deal roleid card card [card card]": the role's next hand in a room is dealt these cards (rank*10 + suit).</summary>
        string DealNext(string[] w)
        {
            int id, c;
            var cards = new List<int>();
            for (int i = 1; i < w.Length && int.TryParse(w[i], out c); i++) cards.Add(c);
            if (w.Length < 3 || !int.TryParse(w[0], out id) || cards.Count != w.Length - 1) return "deal <roleid> <card> <card> [<card> <card>]";
            NextHole[id] = cards;
            return "next hand of " + id + ": " + string.Join(" ", cards);
        }


        /// <summary>Main pot and side pots: amount and the seats (not folded) that can win it.</summary>
        List<KeyValuePair<int, List<PosInfo>>> Pots(Room room)
        {
            var pots = new List<KeyValuePair<int, List<PosInfo>>>();
            var levels = new List<int>();
            foreach (PosInfo p in InHandSeats(room)) if (!levels.Contains(p.bet)) levels.Add(p.bet);
            levels.Sort();
            int prev = 0;
            foreach (int lvl in levels)
            {
                int amount = 0;
                foreach (PosInfo p in room.Info.pos) amount += Math.Max(0, Math.Min(p.bet, lvl) - prev);
                List<PosInfo> who = InHandSeats(room).FindAll(p => p.bet >= lvl);
                if (amount > 0) pots.Add(new KeyValuePair<int, List<PosInfo>>(amount, who));
                prev = lvl;
            }
            // Chips bet above the last live level (by folded seats) go to the last pot.
            int rest = 0;
            foreach (PosInfo p in room.Info.pos) rest += Math.Max(0, p.bet - prev);
            if (rest > 0 && pots.Count > 0) pots[pots.Count - 1] = new KeyValuePair<int, List<PosInfo>>(pots[pots.Count - 1].Key + rest, pots[pots.Count - 1].Value);
            return pots;
        }

        /// <summary>Pays each pot to its best hand (or the last seat left) and starts the next hand.</summary>
        void Settle(Room room)
        {
            room.Step++;
            List<PosInfo> live = InHandSeats(room);
            bool showdown = live.Count > 1;
            // A showdown after an all-in deals the rest of the board first.
            while (showdown && room.Info.potinfo.card.Count < 5) { room.Info.potinfo.card.Add(room.Deck[0]); room.Deck.RemoveAt(0); }
            var won = new Dictionary<int, int>();
            foreach (var pot in Pots(room))
            {
                long best = -1;
                var winners = new List<PosInfo>();
                foreach (PosInfo p in pot.Value)
                {
                    long v = showdown ? Poker.Best(room.Hole[p.posid], room.Info.potinfo.card) : 0;
                    if (v > best) { best = v; winners.Clear(); }
                    if (v == best) winners.Add(p);
                }
                for (int i = 0; i < winners.Count; i++)
                {
                    int share = pot.Key / winners.Count + (i == 0 ? pot.Key % winners.Count : 0);
                    int id = winners[i].posid;
                    won[id] = (won.ContainsKey(id) ? won[id] : 0) + share;
                }
            }
            var settle = new BroadcastSettle { time = Now, hand_num = room.HandNum };
            var settleMatch = new BroadcastSettle_Match { table_id = room.Id, time = Now, hand_num = room.HandNum };
            var rec = new HandRecord { GameId = room.Info.baseinfo.game_id, RoomId = room.Id, Hand = room.HandNum, Time = Now, RoomName = room.Opt.name };
            rec.Board.AddRange(room.Info.potinfo.card);
            foreach (PosInfo p in room.Info.pos)
            {
                if (!room.Hole.ContainsKey(p.posid)) continue;
                int w = won.ContainsKey(p.posid) ? won[p.posid] : 0;
                List<int> c = room.Hole[p.posid];
                bool show = showdown && !room.Folded.Contains(p.posid);
                settle.result.Add(new SettltNode { posnum = p.posid, grade = w, hand1 = show ? c[0] : 0, hand2 = show ? c[1] : 0, hand3 = show && c.Count > 3 ? c[2] : 0, hand4 = show && c.Count > 3 ? c[3] : 0 });
                RoleInfoInRoom r = InRoom(room, p.roleid_cur);
                int who = p.roleid_cur > 0 ? p.roleid_cur : p.roleid_pre;
                if (r != null) r.jetton += w;
                settleMatch.result.Add(new SettltNode_Match { pos_id = p.posid, hand1 = settle.result[settle.result.Count - 1].hand1, hand2 = settle.result[settle.result.Count - 1].hand2, hand3 = settle.result[settle.result.Count - 1].hand3, hand4 = settle.result[settle.result.Count - 1].hand4, stack = w });
                rec.Result[who] = w - p.bet;
                rec.Cards[who] = c;
            }
            room.Hands.Add(rec);
            ClubHandPlayed(room, rec);
            CountHand(room, rec);
            room.Info.game.position = -1;
            ToRoom(room, room.Match != null ? (object)settleMatch : settle);
            DeuceSeven(room, won);
            int step = room.Step;
            Later(4000, () =>
            {
                if (room.Step != step) return;
                room.InHand = false;
                room.Hole.Clear();
                foreach (PosInfo p in room.Info.pos) p.hand1 = p.hand2 = p.hand3 = p.hand4 = 0;
                if (room.Match != null)
                {
                    MatchHandDone(room);
                    if (room.Closed) return;
                    ToRoom(room, RoomState(room, 1));
                    MaybeStartHand(room);
                    return;
                }
                // Stand-in players who lost their stack buy again.
                foreach (PosInfo p in room.Info.pos)
                {
                    RoleInfoInRoom r = InRoom(room, p.roleid_cur);
                    if (r == null || r.jetton > 0 || !room.Bots.Contains(r.id)) continue;
                    int buy = room.MinBuy * Math.Max(1, room.Opt.small_buy / 50);
                    r.jetton += buy;
                    r.total += buy;
                    ToRoom(room, new BuyJettons { roominfo = r, position = p.posid, time = Now });
                }
                if (room.Info.baseinfo.endtime > 0 && Now >= room.Info.baseinfo.endtime) { CloseRoom(room); return; }
                ToRoom(room, RoomState(room, 1));
                MaybeStartHand(room);
            });
        }

        /// <summary>
        /// A room with 2-7 on: a pot won holding a seven and a deuce is paid a big blind by every other player
        /// dealt in who has it (BCDeuceSeven, after the settle).
        /// </summary>
        void DeuceSeven(Room room, Dictionary<int, int> won)
        {
            if (!room.Opt.deuce_seven || room.Match != null || room.Omaha) return;
            foreach (var w in won)
            {
                var ranks = room.Hole[w.Key].ConvertAll(c => c / 10);
                RoleInfoInRoom winner = InRoom(room, Seat(room, w.Key).roleid_cur);
                if (w.Value <= 0 || !ranks.Contains(7) || !ranks.Contains(2) || winner == null) continue;
                var bc = new BCDeuceSeven { winer_id = winner.id, player_pay = room.Big };
                foreach (int posid in room.Hole.Keys)
                {
                    RoleInfoInRoom r = InRoom(room, Seat(room, posid).roleid_cur);
                    if (r == null || r == winner || r.jetton < room.Big) continue;
                    r.jetton -= room.Big;
                    winner.jetton += room.Big;
                    bc.lst_player_id.Add(r.id);
                }
                if (bc.lst_player_id.Count > 0) ToRoom(room, bc);
                return;
            }
        }

        /// <summary>The table's state for everyone in it (why 0: a new hand begins).</summary>
        object RoomState(Room room, int why)
        {
            if (room.Match != null) return new BCTableInfo { info = TableView(room, 0), time = Now };
            return new BroadcastRoomInfo { type = 0, roominfo = room.Info, why = why, time = Now };
        }

        object DealMsg(Room room, DealEnum type, List<int> cards)
        {
            if (room.Match != null)
            {
                var m = new Deal_Match { table_id = room.Id, type = type, time = Now };
                m.card.AddRange(cards);
                return m;
            }
            var d = new Deal { type = type, time = Now };
            d.card.AddRange(cards);
            return d;
        }

        // ---------------- records ----------------

        /// <summary>The cash rooms and the SNG games' tables.</summary>
        List<Room> AllTables()
        {
            var all = new List<Room>(Rooms.Values);
            foreach (Game g in Games.Values) all.AddRange(g.Tables);
            return all;
        }

        public bool HasHand(long gameId, int hand)
        {
            foreach (Room r in AllTables())
            {
                if (r.Info.baseinfo.game_id == gameId && r.Hands.Exists(h => h.Hand == hand)) return true;
            }
            return false;
        }

        /// <summary>Lines of the web record page: the hands played by the role signed in with that token, those it
        /// bookmarked (as the collect URL keys them) marked so.</summary>
        public List<string> RecordLines(string kind, string token)
        {
            var lines = new List<string>();
            Role role = null;
            foreach (Role r in Roles.Values) { if (r.Token == token && !string.IsNullOrEmpty(token)) role = r; }
            if (role == null) return lines;
            foreach (Room room in AllTables())
            {
                if (kind == "club" && (room.Match != null ? room.Match.ClubId : room.ClubId) == 0) continue;
                foreach (HandRecord h in room.Hands)
                {
                    int res;
                    string key = role.Id + "_" + h.GameId + "_" + (room.Match != null ? room.Id + "_" : "") + h.Hand;
                    if (h.Result.TryGetValue(role.Id, out res))
                        lines.Add(room.Opt.name + " #" + h.Hand + " " + DateTimeOffset.FromUnixTimeSeconds(h.Time).ToString("yyyy-MM-dd HH:mm") + " " + (res > 0 ? "+" : "") + res
                            + (Collected.Contains(key) ? " bookmarked" : ""));
                }
            }
            return lines;
        }
    }
}
