// Stands in for the game's server: clubs, their members, applications, chat and the games run in them.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using GameProtocol;

namespace GameServer
{
    public class Club
    {
        public ClubBaseInfo Info;
        public readonly Dictionary<int, RoleInfoInClub> Members = new Dictionary<int, RoleInfoInClub>();
        public readonly Dictionary<int, VerifyJoinClub_Req> Applies = new Dictionary<int, VerifyJoinClub_Req>();
        public readonly List<ChatInClub> Chat = new List<ChatInClub>();
        public readonly Dictionary<int, byte[]> Voices = new Dictionary<int, byte[]>();
        public readonly List<FundEventLog> FundLog = new List<FundEventLog>();
        /// <summary>How points are counted (a point for every 100 hands until the founder saves another), each member's
        /// points, and whether plain members may see the others' (ModifyClubAchi_Req).</summary>
        public ClubAchievementCalcFormula Formula = new ClubAchievementCalcFormula { sb = 1, bb = 2, hands = 100, hand_achievements = 1 };
        public readonly Dictionary<int, ClubAchievementInfo> Achis = new Dictionary<int, ClubAchievementInfo>();
        public bool AchiOpen = true;
        public int Id { get { return Info.club_id; } }
    }

    public partial class World
    {
        public readonly Dictionary<int, Club> Clubs = new Dictionary<int, Club>();
        int m_nextClubId = 10001, m_nextVoiceId = 1;
        readonly HashSet<int> m_appliesSent = new HashSet<int>();

        void RegisterClub()
        {
            On<GetClubList_Req>(OnGetClubList);
            On<GetClubListWithRid_Req>((s, r, f) => { var res = new GetClubListWithRid_Res { code = 0 }; res.clubinfo.AddRange(ClubsOf(r.role_id)); s.Send(res); });
            On<CreateClub_Req>(OnCreateClub);
            On<LookupClub_Req>(OnLookupClub);
            On<ApplyClub_Req>(OnApplyClub);
            On<VerifyJoinClub_Res>(OnVerifyJoinClub);
            On<GetClubInfo_Req>((s, r, f) => { Club c = ClubOf(r.club_id); s.Send(new GetClubInfo_Res { code = c == null ? 301001 : 0, info = c == null ? null : c.Info }); });
            On<GetClubMember_Req>(OnGetClubMember);
            On<ModifyClubInfo_Req>(OnModifyClubInfo);
            On<KickCLub_Req>(OnKickClub);
            On<AdvancementClubMem_Req>(OnAdvancementClubMem);
            On<ExitClub_Req>(OnExitClub);
            On<ChatInCLub_Req>(OnChatInClub);
            On<GetHistoryChatInClub_Req>(OnGetHistoryChat);
            On<GetVoiceInCLub_Req>(OnGetVoice);
            On<GetGameInClubRuning_Req>(OnGetGameInClubRuning);
            On<GetClubAchievementCalcFormula_Req>((s, r, f) => { Club c = ClubOf(r.club_id); s.Send(new GetClubAchievementCalcFormula_Res { code = c == null ? 301001 : 0, formula = c == null ? null : c.Formula }); });
            On<ModifyClubAchievementCalcFormula_Req>(OnModifyAchiFormula);
            On<ModifyClubRoleAchievement_Req>(OnModifyRoleAchi);
            On<ClubAchievementEmpty_Req>(OnAchiEmpty);
            On<ModifyClubAchi_Req>((s, r, f) => { Club c = ClubOf(r.club_id); bool ok = c != null && c.Info.founder_id == s.Role.Id; if (ok) c.AchiOpen = r.achi_switch != 0; s.Send(new ModifyClubAchi_Res { code = ok ? 0 : 301001 }); });
        }

        Club ClubOf(int id) { Club c; Clubs.TryGetValue(id, out c); return c; }

        List<ClubBaseInfo> ClubsOf(int roleId)
        {
            var list = new List<ClubBaseInfo>();
            foreach (Club c in Clubs.Values) { if (c.Members.ContainsKey(roleId)) list.Add(c.Info); }
            return list;
        }

        void ToClub(Club c, object msg, int except = 0)
        {
            foreach (int id in c.Members.Keys) { if (id != except) SendTo(id, msg); }
        }

        RoleInfoInClub NewMember(Role r, MemberCharacter ch)
        {
            RoleBaseInfo b = r.Info.rolebaseinfo;
            return new RoleInfoInClub { role_id = r.Id, character = ch, join_t = Now, role_name = b.name, nickname = b.name, icon_id = b.icon, role_city = b.city, desc = b.desc, sex = b.sex, last_login_t = Now, gold = r.Info.roletreasure.gold, vip = r.Info.roletreasure.vip };
        }

        void OnGetClubList(Session s, GetClubList_Req req, Frame f)
        {
            var res = new GetClubList_Res { code = 0 };
            res.clubinfo.AddRange(ClubsOf(s.Role.Id));
            s.Send(res);
            // Once a session: the applications still waiting in the clubs this role manages.
            if (!m_appliesSent.Add(s.Id)) return;
            foreach (Club c in Clubs.Values)
            {
                if (!IsManager(c, s.Role.Id) || c.Applies.Count == 0) continue;
                var cached = new ClubOptMsgNotice { club_id = c.Id };
                foreach (VerifyJoinClub_Req a in c.Applies.Values)
                {
                    cached.opt_msg.Add(new ClubOptMsg { type = ClubOptMsgType.CLUB_APPLAY_CACHE_TYPE, role_id = a.applyer_id, name = a.applyer_name, icon = a.applyer_icon, msg = a.verify_msg, time = a.time });
                }
                s.Send(cached);
            }
        }

        void OnCreateClub(Session s, CreateClub_Req req, Frame f)
        {
            Role me = s.Role;
            var c = new Club();
            c.Info = new ClubBaseInfo { club_id = m_nextClubId++, club_name = req.name, club_icon = req.icon, club_city = req.city, founder_id = me.Id, founder_name = me.Name, founder_icon = me.Icon, num = 1, club_lvl = 1, create_time = Now };
            c.Members[me.Id] = NewMember(me, MemberCharacter.CLUB_FOUNDER);
            Clubs[c.Id] = c;
            s.Send(new CreateClub_Res { code = 0, clubinfo = c.Info });
        }

        void OnLookupClub(Session s, LookupClub_Req req, Frame f)
        {
            // A name that is a club's number finds that club; otherwise names containing it.
            var res = new LookupClub_Res { code = 0 };
            foreach (Club c in Clubs.Values)
            {
                bool byName = !string.IsNullOrEmpty(req.name) && (c.Id.ToString() == req.name || c.Info.club_name.Contains(req.name));
                bool byCity = string.IsNullOrEmpty(req.name) && req.city > 0 && c.Info.club_city == req.city;
                if (byName || byCity) res.clubinfo.Add(c.Info);
            }
            s.Send(res);
        }

        void OnApplyClub(Session s, ApplyClub_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            Role me = s.Role;
            if (c == null) { s.Send(new ApplyClub_Res { code = 301001 }); return; }
            if (c.Members.ContainsKey(me.Id)) { s.Send(new ApplyClub_Res { code = 301004, clubinfo = c.Info, time = Now }); return; }
            if (c.Applies.ContainsKey(me.Id)) { s.Send(new ApplyClub_Res { code = 301003, clubinfo = c.Info, time = Now }); return; }
            var apply = new VerifyJoinClub_Req { applyer_id = me.Id, applyer_name = me.Name, applyer_icon = me.Icon, club_id = c.Id, verify_msg = req.verify_msg, time = Now };
            c.Applies[me.Id] = apply;
            foreach (RoleInfoInClub m in c.Members.Values)
            {
                if (m.character != MemberCharacter.CLUB_NORMAL) SendTo(m.role_id, apply);
            }
            // "Request sent"; the verdict comes later (code 0 with the club when let in).
            s.Send(new ApplyClub_Res { code = 301003, clubinfo = c.Info, extinfo = req.verify_msg, time = Now });
        }

        /// <summary>The founder's or a manager's answer to an application: code 1 lets the applicant in, 0 refuses
        /// (the result values of the club's notices).</summary>
        void OnVerifyJoinClub(Session s, VerifyJoinClub_Res req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            VerifyJoinClub_Req apply;
            if (c == null || !c.Applies.TryGetValue(req.applyer_id, out apply)) { s.Send(new VerifyJoinClub { code = 301001 }); return; }
            // the club's level (cfg_store 数量1) caps its members; the application waits
            string[] lvl = Config.Rows("cfg_store.txt").Find(r => Config.Int(r, 2) == 3 && Config.Int(r, 0) == c.Info.club_lvl);
            if (req.code == 1 && lvl != null && c.Members.Count >= Config.Int(lvl, 9)) { s.Send(new VerifyJoinClub { code = 301006 }); return; }
            c.Applies.Remove(req.applyer_id);
            Role who = GetRole(req.applyer_id);
            bool ok = req.code == 1 && who != null;
            if (ok)
            {
                c.Members[who.Id] = NewMember(who, MemberCharacter.CLUB_NORMAL);
                c.Info.num = c.Members.Count;
                ToClub(c, new BroadcastMemChange { type = MemChangeType.MEM_NEW, info = c.Info, time = Now, who = who.Id, message_content = who.Name });
            }
            // The managers' lists swap the application for its verdict.
            var opt = new ClubOptMsgNotice { club_id = c.Id };
            opt.opt_msg.Add(new ClubOptMsg { type = ClubOptMsgType.CLUB_APPLAY_OPT_CACHE_TYPE, role_id = apply.applyer_id, name = apply.applyer_name, icon = apply.applyer_icon, msg = apply.verify_msg, opt_role_id = s.Role.Id, time = Now, result = ok ? 1 : 0 });
            foreach (RoleInfoInClub m in c.Members.Values) { if (m.character != MemberCharacter.CLUB_NORMAL) SendTo(m.role_id, opt); }
            if (ok) SendTo(req.applyer_id, new ApplyClub_Res { code = 0, clubinfo = c.Info, extinfo = apply.verify_msg, time = Now });
            else Notify(req.applyer_id, new ClubNoticeMsg { club_id = c.Id, club_name = c.Info.club_name, type = ClubNoticeType.CNT_APPLY_CLUB_RESULT, result = 0, extinfo = req.extinfo, time = Now });
            s.Send(new VerifyJoinClub { code = 0 });
        }

        /// <summary>A message for the role's message list.</summary>
        void Notify(int roleId, ClubNoticeMsg msg)
        {
            var push = new PushNotification();
            push.club_msg.Add(msg);
            SendTo(roleId, push);
        }

        void OnGetClubMember(Session s, GetClubMember_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            var res = new GetClubMember_Res { code = c == null ? 301001 : 0, club_id = req.club_id };
            if (c != null) res.member.AddRange(c.Members.Values);
            s.Send(res);
        }

        bool IsManager(Club c, int roleId)
        {
            RoleInfoInClub m;
            return c != null && c.Members.TryGetValue(roleId, out m) && m.character != MemberCharacter.CLUB_NORMAL;
        }

        void OnModifyClubInfo(Session s, ModifyClubInfo_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (!IsManager(c, s.Role.Id)) { s.Send(new ModifyClubInfo_Res { code = 301001 }); return; }
            c.Info.club_icon = req.club_icon;
            c.Info.club_name = req.club_name;
            c.Info.club_city = req.club_city;
            c.Info.intro = req.intro;
            s.Send(new ModifyClubInfo_Res { code = 0, clubinfo = c.Info });
            ToClub(c, new ModifyClubInfo { club_id = c.Id, club_icon = req.club_icon, club_city = req.club_city, club_name = req.club_name, intro = req.intro, create_switch = c.Info.create_switch }, s.Role.Id);
        }

        void OnKickClub(Session s, KickCLub_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (!IsManager(c, s.Role.Id) || !c.Members.ContainsKey(req.role_id) || req.role_id == c.Info.founder_id) { s.Send(new KickCLub_Res { code = 301001, club_id = req.club_id, role_id = req.role_id }); return; }
            c.Members.Remove(req.role_id);
            c.Info.num = c.Members.Count;
            s.Send(new KickCLub_Res { code = 0, club_id = c.Id, role_id = req.role_id });
            var change = new BroadcastMemChange { type = MemChangeType.MEM_KICK, info = c.Info, time = Now, who = req.role_id };
            ToClub(c, change, s.Role.Id);
            // The kicked member's client writes its own message from this.
            SendTo(req.role_id, change);
        }

        void OnAdvancementClubMem(Session s, AdvancementClubMem_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            RoleInfoInClub m;
            if (c == null || c.Info.founder_id != s.Role.Id || !c.Members.TryGetValue(req.role_id, out m)) { s.Send(new AdvancementClubMem_Res { code = 301001, club_id = req.club_id, role_id = req.role_id, type = req.type }); return; }
            // type 0 makes a manager, 1 a member again
            m.character = req.type == 0 ? MemberCharacter.CLUB_MANAGER : MemberCharacter.CLUB_NORMAL;
            s.Send(new AdvancementClubMem_Res { code = 0, club_id = c.Id, role_id = req.role_id, type = req.type });
            SendTo(req.role_id, new AdvancementClubMem { club_id = c.Id, type = req.type, time = Now });
        }

        void OnExitClub(Session s, ExitClub_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (c == null || !c.Members.ContainsKey(s.Role.Id)) { s.Send(new ExitClub_Res { code = 301001, club_id = req.club_id }); return; }
            if (c.Info.founder_id == s.Role.Id)
            {
                // The founder leaving closes the club.
                Clubs.Remove(c.Id);
                ToClub(c, new BroadcastMemChange { type = MemChangeType.DISSOLVE, info = c.Info, time = Now, who = s.Role.Id }, s.Role.Id);
            }
            else
            {
                c.Members.Remove(s.Role.Id);
                c.Info.num = c.Members.Count;
                ToClub(c, new BroadcastMemChange { type = MemChangeType.MEM_EXIT, info = c.Info, time = Now, who = s.Role.Id });
            }
            s.Send(new ExitClub_Res { code = 0, club_id = c.Id });
        }

        void OnChatInClub(Session s, ChatInCLub_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (c == null || !c.Members.ContainsKey(s.Role.Id)) { s.Send(new ChatInClub_Res { code = 301001 }); return; }
            var chat = new ChatInClub { club_id = c.Id, role_id = s.Role.Id, key = req.key, text = req.text, voice_len = req.voice_len, time = Now, type = req.voice != null && req.voice.Length > 0 ? 1 : 0 };
            // type 0 text, 1 voice (the client's chat types)
            if (chat.type == 1) { chat.voice_id = m_nextVoiceId++; c.Voices[chat.voice_id] = req.voice; }
            c.Chat.Add(chat);
            s.Send(new ChatInClub_Res { code = 0 });
            ToClub(c, chat);
        }

        void OnGetHistoryChat(Session s, GetHistoryChatInClub_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            var res = new GetHistoryChatInClub_Res { code = c == null ? 301001 : 0, club_id = req.club_id };
            if (c != null) res.chat.AddRange(c.Chat);
            s.Send(res);
        }

        void OnGetVoice(Session s, GetVoiceInCLub_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            byte[] v = null;
            if (c == null || !c.Voices.TryGetValue(req.voice_id, out v)) { s.Send(new GetVoiceInCLub_Res { code = 301001, club_id = req.club_id, voice_id = req.voice_id }); return; }
            s.Send(new GetVoiceInCLub_Res { code = 0, club_id = c.Id, voice_id = req.voice_id, voice = v });
        }

        Discover_Runing Discover(Room room)
        {
            Club c = ClubOf(room.ClubId);
            Role owner = GetRole(room.OwnerId);
            return new Discover_Runing
            {
                room_id = room.Id, invitation = room.Invitation, name = room.Opt.name, sb = room.Small, bb = room.Big,
                begin_t = room.Info.baseinfo.starttime, end_t = room.Opt.time, pos_num = room.Opt.num,
                sitdow_num = room.Info.pos.FindAll(p => p.roleid_cur > 0).Count, builder_id = room.OwnerId,
                builder_name = owner == null ? "" : owner.Name, builder_icon = owner == null ? 0 : owner.Icon,
                club_id = room.ClubId, club_name = c == null ? "" : c.Info.club_name, club_icon = c == null ? 0 : c.Info.club_icon,
                game_type = room.Opt.game_type, build_t = room.Info.baseinfo.buildtime,
            };
        }

        void OnGetGameInClubRuning(Session s, GetGameInClubRuning_Req req, Frame f)
        {
            var res = new GetGameInClubRuning_Res { code = 0, club_id = req.club_id };
            foreach (Room r in Rooms.Values) { if (r.ClubId == req.club_id && !r.Closed) res.info_runing.Add(Discover(r)); }
            AddClubMatches(req.club_id, res.info_m);
            s.Send(res);
        }

        void RoomCreatedInClub(Room room)
        {
            Club c = ClubOf(room.ClubId);
            if (c != null) ToClub(c, new BroadCreateRoom { info = Discover(room), clubid = c.Id });
        }

        void RoomClosedInClub(Room room)
        {
            Club c = ClubOf(room.ClubId);
            if (c == null) return;
            ToClub(c, new BCCloseRoom_InClub { room_id = room.Id });
            ClubTitles(c, room);
        }

        // ---------------- achievement points ----------------

        /// <summary>Adds points to a member's record (for the period and in all), and to the member list's achis.</summary>
        void Gain(Club c, ClubAchievementInfo a, int n)
        {
            a.achievements += n;
            a.all_achievements += n;
            RoleInfoInClub m;
            if (c.Members.TryGetValue(a.role_id, out m)) m.achis = a.achievements;
        }

        /// <summary>Whether a room's hands count for points: blinds from the formula's up.</summary>
        static bool Counts(Club c, Room room) { return room.Small >= c.Formula.sb && room.Big >= c.Formula.bb; }

        /// <summary>
        /// A hand played in a club's room: each member at the table has played one more; where it counts, every
        /// formula.hands hands give hand_achievements, and a pot won with four of a kind, a straight flush or a royal
        /// flush gives that hand's points.
        /// </summary>
        void ClubHandPlayed(Room room, HandRecord h)
        {
            Club c = ClubOf(room.ClubId);
            if (c == null) return;
            ClubAchievementCalcFormula f = c.Formula;
            foreach (KeyValuePair<int, int> r in h.Result)
            {
                if (!c.Members.ContainsKey(r.Key)) continue;
                ClubAchievementInfo a = Achievement(c, r.Key);
                ClubAchievementGainInfo g = a.gainInfo;
                a.hands++;
                a.all_hands++;
                if (!Counts(c, room)) continue;
                if (++g.hands % f.hands == 0) { g.hand_achievements += f.hand_achievements; Gain(c, a, f.hand_achievements); }
                long best = r.Value > 0 && h.Board.Count == 5 ? Poker.Best(h.Cards[r.Key], h.Board) : 0;
                // a straight flush's value names its top card first: the ace's is a royal flush
                if (best == 9 * 759375 + 14 * 50625) { g.royals++; g.royal_achievements += f.royal_achievements; Gain(c, a, f.royal_achievements); }
                else if (Poker.Kind(best) == 9) { g.straights++; g.straight_achievements += f.straight_achievements; Gain(c, a, f.straight_achievements); }
                else if (Poker.Kind(best) == 8) { g.four_kinds++; g.four_kind_achievements += f.four_kind_achievements; Gain(c, a, f.four_kind_achievements); }
            }
        }

        /// <summary>
        /// The titles of a club room that ended, each to a member whose room it was at the counted blinds: shark (won
        /// the most), big fish (lost the most), tyrant (bought in the most) and worker (played the most hands).
        /// </summary>
        void ClubTitles(Club c, Room room)
        {
            if (!Counts(c, room)) return;
            var net = new Dictionary<int, int>();
            var hands = new Dictionary<int, int>();
            var buy = new Dictionary<int, int>();
            foreach (HandRecord h in room.Hands)
            {
                foreach (KeyValuePair<int, int> r in h.Result) { net[r.Key] = net.GetValueOrDefault(r.Key) + r.Value; hands[r.Key] = hands.GetValueOrDefault(r.Key) + 1; }
            }
            foreach (RoleInfoInRoom r in room.Info.roleinfo) buy[r.id] = r.total;
            ClubAchievementCalcFormula f = c.Formula;
            ClubAchievementInfo a;
            if ((a = Top(c, net, 1)) != null) { a.gainInfo.sharks++; a.gainInfo.shark_achievements += f.shark_achievements; Gain(c, a, f.shark_achievements); }
            if ((a = Top(c, net, -1)) != null) { a.gainInfo.bigfishs++; a.gainInfo.bigfish_achievements += f.bigfish_achievements; Gain(c, a, f.bigfish_achievements); }
            if ((a = Top(c, buy, 1)) != null) { a.gainInfo.tyrants++; a.gainInfo.tyrant_achievements += f.tyrant_achievements; Gain(c, a, f.tyrant_achievements); }
            if ((a = Top(c, hands, 1)) != null) { a.gainInfo.workers++; a.gainInfo.worker_achievements += f.worker_achievements; Gain(c, a, f.worker_achievements); }
        }

        /// <summary>The record of whoever has the most (sign 1) or least (-1, below 0) of a count, when a member.</summary>
        ClubAchievementInfo Top(Club c, Dictionary<int, int> by, int sign)
        {
            int who = 0, most = 0;
            foreach (KeyValuePair<int, int> kv in by) { if (kv.Value * sign > most) { most = kv.Value * sign; who = kv.Key; } }
            return c.Members.ContainsKey(who) ? Achievement(c, who) : null;
        }

        /// <summary>The founder saves the formula (hands counted above 0, big blind at least the small one); the members are told.</summary>
        void OnModifyAchiFormula(Session s, ModifyClubAchievementCalcFormula_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            ClubAchievementCalcFormula n = req.formula;
            if (c == null || c.Info.founder_id != s.Role.Id || n == null || n.hands <= 0 || n.sb <= 0 || n.bb < n.sb) { s.Send(new ModifyClubAchievementCalcFormula_Res { code = 301001 }); return; }
            c.Formula = n;
            s.Send(new ModifyClubAchievementCalcFormula_Res { code = 0 });
            ToClub(c, new BroadcastMemChange { type = MemChangeType.ACHI_Formula_CHANGE, info = c.Info, time = Now, who = s.Role.Id });
        }

        /// <summary>The founder adds points to a member's (or takes them off, not below 0); the member is told.</summary>
        void OnModifyRoleAchi(Session s, ModifyClubRoleAchievement_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            ClubAchievementInfo a = c == null || c.Info.founder_id != s.Role.Id || !c.Members.ContainsKey(req.role_id) ? null : Achievement(c, req.role_id);
            if (a == null || req.modify_count == 0) { s.Send(new ModifyClubRoleAchievement_Res { code = 301001, club_id = req.club_id, role_id = req.role_id }); return; }
            if (a.achievements + req.modify_count < 0) { s.Send(new ModifyClubRoleAchievement_Res { code = 301007, club_id = req.club_id, role_id = req.role_id }); return; }
            a.modify_achievements += req.modify_count;
            a.modifyInfo.events.Add(new ClubAchievementModifyEventInfo { modify_time = Now, modify_count = req.modify_count });
            Gain(c, a, req.modify_count);
            s.Send(new ModifyClubRoleAchievement_Res { code = 0, club_id = c.Id, role_id = a.role_id, infos = a });
            Notify(a.role_id, new ClubNoticeMsg { club_id = c.Id, club_name = c.Info.club_name, type = ClubNoticeType.CNT_MODIFY_CLUB_ROLE_ACHIEVEMENT, extinfo = (req.modify_count > 0 ? "+" : "") + req.modify_count, result = a.achievements, time = Now });
        }

        /// <summary>The founder clears every member's points and hands of the period (the totals stay); the members are told.</summary>
        void OnAchiEmpty(Session s, ClubAchievementEmpty_Req req, Frame f)
        {
            Club c = ClubOf(req.club_id);
            if (c == null || c.Info.founder_id != s.Role.Id) { s.Send(new ClubAchievementEmpty_Res { code = 301001, club_id = req.club_id }); return; }
            foreach (ClubAchievementInfo a in c.Achis.Values)
            {
                a.hands = a.achievements = a.modify_achievements = 0;
                a.gainInfo = new ClubAchievementGainInfo();
                a.modifyInfo.events.Add(new ClubAchievementModifyEventInfo { modify_time = Now, is_empty_time = 1 });
                a.start_time = Now;
                Gain(c, a, 0);
            }
            s.Send(new ClubAchievementEmpty_Res { code = 0, club_id = c.Id });
            ToClub(c, new BroadcastMemChange { type = MemChangeType.ACHI_EMPTY, info = c.Info, time = Now, who = s.Role.Id });
        }

        /// <summary>
        /// Operator: "as &lt;userid&gt; &lt;Request&gt; field=value ..." sends that request as another user (made on
        /// first use, left off line; bytes in base64; "room=&lt;id&gt;" sends it in that room); returns what reached that user
        /// since its last line, each message with its fields ("as &lt;userid&gt;" alone only returns that).
        /// </summary>
        string ClubOperatorAs(string[] w)
        {
            if (w.Length < 1) return "as <userid> [<Request> [field=value ...]]";
            Role r;
            RolesByUser.TryGetValue(w[0], out r);
            // a user with no client on keeps what reaches it, shown with its next line ("as <userid>" alone shows it)
            var s = r != null && r.Session != null && r.Session.Sent != null ? r.Session : new Session();
            if (r == null)
            {
                Admit(s, w[0], "", 0);
                r = s.Role;
                s.Sent.Clear();
            }
            s.Role = r;
            if (r.Session == null) r.Session = s;
            if (w.Length < 2) return Received(s, r);
            Type t = typeof(Login_Req).Assembly.GetType("GameProtocol." + w[1]);
            MsgCode c;
            Action<Session, Frame> h;
            if (t == null || !MsgMap.TryCode(t, out c) || !m_handlers.TryGetValue(c, out h)) return "no request " + w[1];
            object req = Activator.CreateInstance(t);
            int room = -1;
            for (int i = 2; i < w.Length; i++)
            {
                string[] kv = w[i].Split(new[] { '=' }, 2);
                if (kv[0] == "room" && kv.Length == 2) { room = int.Parse(kv[1]); continue; }
                // a field of a message inside is named "outer.field"
                object on = req;
                string[] path = kv[0].Split('.');
                for (int j = 0; j < path.Length - 1 && on != null; j++)
                {
                    PropertyInfo o = on.GetType().GetProperty(path[j]);
                    if (o == null) { on = null; break; }
                    if (o.GetValue(on) == null) o.SetValue(on, Activator.CreateInstance(o.PropertyType));
                    on = o.GetValue(on);
                }
                PropertyInfo p = on == null ? null : on.GetType().GetProperty(path[path.Length - 1]);
                if (p == null || kv.Length < 2) return "no field " + w[i];
                // bytes (a voice) are given in base64, a list of numbers as n,n,...
                if (p.PropertyType == typeof(List<int>)) { foreach (string x in kv[1].Split(',')) ((List<int>)p.GetValue(on)).Add(int.Parse(x)); continue; }
                p.SetValue(on, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, kv[1]) : p.PropertyType == typeof(byte[]) ? Convert.FromBase64String(kv[1]) : Convert.ChangeType(kv[1], p.PropertyType));
            }
            var ms = new System.IO.MemoryStream();
            ProtoBuf.Serializer.NonGeneric.Serialize(ms, req);
            h(s, new Frame { Code = c, Room = room, Body = ms.ToArray() });
            return Received(s, r);
        }

        /// <summary>What reached the user: each message with its code and the other plain fields that are set.</summary>
        static string Received(Session s, Role r)
        {
            var sb = new StringBuilder("role " + r.Id);
            foreach (object m in s.Sent)
            {
                PropertyInfo code = m.GetType().GetProperty("code");
                sb.Append('\n').Append(m.GetType().Name).Append(code != null ? " code=" + code.GetValue(m) : "");
                Fields(sb, m, "", code);
            }
            s.Sent.Clear();
            return sb.ToString();
        }

        /// <summary>The plain fields that are set and the lists of numbers; a field of a message inside as "outer.field".</summary>
        static void Fields(StringBuilder sb, object m, string outer, PropertyInfo skip)
        {
            foreach (PropertyInfo p in m.GetType().GetProperties())
            {
                object v = p.GetValue(m);
                Type t = p.PropertyType;
                if (v is List<int> && ((List<int>)v).Count > 0) sb.Append(' ').Append(outer + p.Name).Append("=[").Append(string.Join(",", (List<int>)v)).Append(']');
                else if (p != skip && (t.IsPrimitive || t.IsEnum || t == typeof(string)) && !Equals(v, t == typeof(string) ? "" : Activator.CreateInstance(t)))
                    sb.Append(' ').Append(outer + p.Name).Append('=').Append(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                else if (v != null && t.Namespace == "GameProtocol" && t.IsClass) Fields(sb, v, outer + p.Name + ".", null);
            }
        }

        /// <summary>
        /// Operator: "ban &lt;clubid&gt; &lt;type&gt; [days]" bans a club (type 1 for ever, 2 for the days) or lifts the
        /// ban (type 0), and tells its members.
        /// </summary>
        string ClubBan(string[] w)
        {
            int id = 0, type = 0, days = 0;
            if (w.Length < 2 || !int.TryParse(w[0], out id) || !int.TryParse(w[1], out type) || (w.Length > 2 && !int.TryParse(w[2], out days))) return "ban <clubid> <0|1|2> [days]";
            Club c = ClubOf(id);
            if (c == null) return "no such club";
            // achi_switch keeps bit 2 for a ban for ever, bit 4 for one with an end (the client's flags)
            c.Info.achi_switch = type == 0 ? c.Info.achi_switch & 1 : c.Info.achi_switch | (type == 1 ? 2 : 4);
            c.Info.expire_ban = type == 2 ? Now + days * 86400 : 0;
            ToClub(c, new NoticeClubBan { club_id = c.Id, type = type, club_name = c.Info.club_name, expire = c.Info.expire_ban });
            return "club " + c.Id + " ban " + type;
        }

        /// <summary>Operator: "clubs" lists each club with its members (role:character), applications, chat, hands played and fund.</summary>
        string ClubList()
        {
            var sb = new StringBuilder();
            foreach (Club c in Clubs.Values)
            {
                sb.Append("club ").Append(c.Id).Append(' ').Append(c.Info.club_name).Append(" founder ").Append(c.Info.founder_id).Append(" members");
                foreach (RoleInfoInClub m in c.Members.Values) sb.Append(' ').Append(m.role_id).Append(':').Append((int)m.character);
                int hands = 0;
                foreach (Room r in Rooms.Values) { if (r.ClubId == c.Id) hands += r.Hands.Count; }
                sb.Append(" applies ").Append(string.Join(",", c.Applies.Keys)).Append(" chat ").Append(c.Chat.Count).Append(" hands ").Append(hands).Append(" fund ").Append(c.Info.fund_num).Append('\n');
            }
            return sb.Append(Clubs.Count).Append(" clubs").ToString();
        }
    }
}
