// Stands in for the game's server: the state kept for the run (roles by user id) and the sign-in,
// profile, time, remarks and language requests.
using System;
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    /// <summary>A signed-in account: its role info, remarks and the session it is on.</summary>
    public class Role
    {
        public string UserId;
        public string Token;
        public int LastSeen;
        public RoleInfo Info;
        public Session Session;
        public List<Remarks> Remarks = new List<Remarks>();
        public List<RemarksTag> Tags = new List<RemarksTag>();
        public int Id { get { return Info.roleid; } }
        public string Name { get { return Info.rolebaseinfo.name; } }
        public int Icon { get { return Info.rolebaseinfo.icon; } }
    }

    /// <summary>
    /// All the server's state and its request handlers. Every handler runs under Lock, so the
    /// state needs no other guard.
    /// </summary>
    public partial class World
    {
        public readonly object Lock = new object();
        public readonly List<Session> Sessions = new List<Session>();
        public readonly Dictionary<string, Role> RolesByUser = new Dictionary<string, Role>();
        public readonly Dictionary<int, Role> Roles = new Dictionary<int, Role>();
        readonly Dictionary<MsgCode, Action<Session, Frame>> m_handlers = new Dictionary<MsgCode, Action<Session, Frame>>();
        int m_nextRoleId = 100001;

        /// <summary>Newest client version the web side offers; an older client is told to update.</summary>
        public int MajorVersion = 1;
        /// <summary>The web side's address, e.g. http://127.0.0.1:6544/.</summary>
        public string WebBase = "http://127.0.0.1:6544/";
        /// <summary>People ahead of a new sign-in; 0 lets sign-ins straight in.</summary>
        public int QueueAhead;

        public static int Now { get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }

        public World()
        {
            On<Login_Req>(OnLogin);
            On<LoginQueue_Req>(OnLoginQueue);
            On<SetRoleInfo_Req>(OnSetRoleInfo);
            On<SyncTime_Req>((s, r, f) => s.Send(new SyncTime_Res { code = 0, time = Now, timezone = TimeZone() }));
            On<GetRSTime_Req>((s, r, f) => s.Send(new GetRSTime_Res { time = Now, timezone = TimeZone() }));
            On<Changelanguage_Req>(OnChangeLanguage);
            On<GetRemarks_Req>(OnGetRemarks);
            On<SetRemarks_Req>(OnSetRemarks);
            On<SetRemarksTag_Req>(OnSetRemarksTag);
            OnCode(MsgCode.CPING_REQ, (s, f) => { s.Pings++; s.SendRaw(MsgCode.CPING_RES, f.Room, new byte[0]); });
            OnCode(MsgCode.HEAR_BEAT_RES, (s, f) => { s.Beats++; });
            OnCode(MsgCode.LOGOUT_REQ, (s, f) => s.Close());
            RegisterClub();
            RegisterTable();
            RegisterMatch();
            RegisterProfile();
            RegisterMore();
            RegisterInsurance();
        }

        static int TimeZone() { return (int)TimeZoneInfo.Local.BaseUtcOffset.TotalHours; }

        /// <summary>Registers a handler for the request class T (skipped if T has no code).</summary>
        void On<T>(Action<Session, T, Frame> h)
        {
            MsgCode c;
            if (MsgMap.TryCode(typeof(T), out c)) m_handlers[c] = (s, f) => h(s, f.Get<T>(), f);
        }

        /// <summary>Registers a handler by code alone, for requests whose body is not read.</summary>
        void OnCode(MsgCode c, Action<Session, Frame> h) { m_handlers[c] = h; }

        public void Handle(Session s, Frame f)
        {
            lock (Lock)
            {
                Action<Session, Frame> h;
                if (!m_handlers.TryGetValue(f.Code, out h)) { Console.WriteLine("[" + s.Id + "] unhandled " + f.Code); return; }
                // Apart from signing in, nothing is answered before a role is on the session.
                if (s.Role == null && f.Code != MsgCode.LOGIN_REQ && f.Code != MsgCode.LOGIN_QUEUE_REQ && f.Code != MsgCode.CPING_REQ) return;
                try { h(s, f); }
                catch (Exception e) { Console.WriteLine("[" + s.Id + "] " + f.Code + " failed: " + e); }
            }
        }

        public void Connected(Session s) { lock (Lock) Sessions.Add(s); }

        public void Disconnected(Session s)
        {
            lock (Lock)
            {
                Sessions.Remove(s);
                if (s.Role != null && s.Role.Session == s) { s.Role.Session = null; s.Role.LastSeen = Now; }
            }
        }

        /// <summary>Sends to a role if it is on line.</summary>
        /// <summary>Sends a message to the role if it is on; a MsgCode alone is a message with no body.</summary>
        public void SendTo(int roleId, object msg, int room = -1)
        {
            Role r;
            if (!Roles.TryGetValue(roleId, out r) || r.Session == null) return;
            if (msg is MsgCode) r.Session.SendRaw((MsgCode)msg, room, new byte[0]);
            else r.Session.Send(msg, room);
        }

        public Role GetRole(int id) { Role r; Roles.TryGetValue(id, out r); return r; }

        // ---------------- sign-in ----------------

        void OnLogin(Session s, Login_Req req, Frame f)
        {
            if (req.versions < MajorVersion) { s.Send(new Login_Res { code = 401006 }); return; }
            if (QueueAhead > 0)
            {
                // Waits in the sign-in queue until the operator lets it in ("queue 0").
                s.Queued = true;
                s.PendingUser = req.userID;
                s.PendingToken = req.token;
                s.Send(new LoginQueue_Res { code = 601000, limit_a = QueueAhead, limit_b = QueueAhead, scan_cd = 30, curr_set = QueueAhead - 1 });
                return;
            }
            Admit(s, req.userID, req.token, req.language_code);
        }

        void Admit(Session s, string userId, string token, int language)
        {
            Role role;
            if (!RolesByUser.TryGetValue(userId, out role))
            {
                int id = m_nextRoleId++;
                role = new Role { UserId = userId };
                role.Info = new RoleInfo
                {
                    roleid = id,
                    rolebaseinfo = new RoleBaseInfo { roleid = id, name = "Player" + id, icon = 0, build_t = Now, language_id = language },
                    roletreasure = new RoleTreasure { roleid = id, gold = 10000, diamond = 0, jetton = 0, vip = 201 },
                    roleexploits = new RoleExploits { roleid = id, hd = new EXP_HD(), sng = new EXP_SNG() },
                };
                RolesByUser[userId] = role;
                Roles[id] = role;
            }
            // The same account signing in elsewhere pushes the older session out.
            if (role.Session != null && role.Session != s)
            {
                role.Session.Send(new Logout_Res { code = 401002 });
                role.Session.Role = null;
            }
            role.Session = s;
            role.Token = token;
            s.Role = role;
            s.Queued = false;
            s.Send(new Login_Res { code = 0, roleinfo = role.Info });
            PushSwitches(s);
            s.Send(new PushIconAddress { address = WebBase + "portrait" });
            // Club chat posted while the role was away.
            var history = new PushClubChatHistory();
            foreach (Club c in Clubs.Values)
            {
                int n = c.Members.ContainsKey(role.Id) ? c.Chat.FindAll(x => x.time >= role.LastSeen).Count : 0;
                if (n > 0) history.history.Add(new ClubChatHistoryR { club_id = c.Id, num = n });
            }
            if (history.history.Count > 0) s.Send(history);
            Console.WriteLine("[" + s.Id + "] " + userId + " signed in as " + role.Id);
        }

        void OnLoginQueue(Session s, LoginQueue_Req req, Frame f)
        {
            // The client sends this to leave the queue.
            s.Queued = false;
            s.Send(new LoginQueue_Res { code = 0 });
        }

        /// <summary>Operator: sets the queue; at 0 every waiting session is let in.</summary>
        public void SetQueue(int ahead)
        {
            QueueAhead = ahead;
            if (ahead > 0) return;
            foreach (Session s in Sessions.ToArray())
            {
                if (s.Queued) Admit(s, s.PendingUser, s.PendingToken, 0);
            }
        }

        // ---------------- profile ----------------

        void OnSetRoleInfo(Session s, SetRoleInfo_Req req, Frame f)
        {
            RoleBaseInfo b = s.Role.Info.rolebaseinfo;
            b.name = req.name;
            b.sex = req.sex;
            b.city = req.city;
            b.email = req.email;
            b.desc = req.desc;
            // A save without a new picture sends no icon: the old one stays.
            if (req.icon != 0) b.icon = req.icon;
            b.modify_t = Now;
            s.Send(new SetRoleInfo_Res { code = 0 });
        }

        void OnChangeLanguage(Session s, Changelanguage_Req req, Frame f)
        {
            s.Role.Info.rolebaseinfo.language_id = req.language_code;
            s.Send(new Changelanguage_Res { code = 0 });
        }

        // ---------------- remarks ----------------

        void OnGetRemarks(Session s, GetRemarks_Req req, Frame f)
        {
            var res = new GetRemarks_Res { code = 0 };
            res.remarks.AddRange(s.Role.Remarks);
            res.tag.AddRange(s.Role.Tags);
            s.Send(res);
        }

        void OnSetRemarks(Session s, SetRemarks_Req req, Frame f)
        {
            Remarks r = s.Role.Remarks.Find(x => x.role_id == req.role_id);
            if (r == null)
            {
                RoleInfo other = InfoOf(req.role_id);
                r = new Remarks { role_id = req.role_id };
                if (other != null) { r.role_name = other.rolebaseinfo.name; r.icon_id = other.rolebaseinfo.icon; }
                s.Role.Remarks.Add(r);
            }
            r.remarks = req.remarks;
            r.tag_id = req.tag_id;
            r.game_notes = req.game_notes;
            // An empty remark, tag and notes is how the client deletes one.
            if (string.IsNullOrEmpty(r.remarks) && r.tag_id == 0 && string.IsNullOrEmpty(r.game_notes)) s.Role.Remarks.Remove(r);
            s.Send(new SetRemarks_Res { code = 0, role_id = req.role_id });
        }

        void OnSetRemarksTag(Session s, SetRemarksTag_Req req, Frame f)
        {
            RemarksTag t = s.Role.Tags.Find(x => x.tag_id == req.tag_id);
            if (t == null) { t = new RemarksTag { tag_id = req.tag_id }; s.Role.Tags.Add(t); }
            t.tag_name = req.tag_name;
            s.Send(new SetRemarksTag_Res { code = 0, tag_id = req.tag_id, tag_name = req.tag_name });
        }
    }
}
