// Stands in for the game's server: the operator's lines (typed on stdin) that send server-started messages.
using System;
using System.Collections.Generic;
using System.Text;
using GameProtocol;

namespace GameServer
{
    public partial class World
    {
        /// <summary>Features switched on, pushed at sign-in and by "switch"; all of them at start.</summary>
        public List<ClientSwitchType> Switches = new List<ClientSwitchType>((ClientSwitchType[])Enum.GetValues(typeof(ClientSwitchType)));

        public const string OperatorHelp =
            "kick <roleid|all> [code] | notice <text> | sys <text> | queue <n> | move <k> | switch <n,n,...> | " +
            "gold|diamond|jetton <roleid> <n> | sng | join <game> | level <game> | vip <roleid> <level> <days> | giftcode <code> <gold> | role <roleid> | admit <roleid> yes|no | timeup <room code> | gmnotice [title|content] | version <n> | feedback | as <userid> [<Request> [field=value ...] [room=<id>]] | clubs | ban <clubid> <0|1|2> [days] | close | open | rub <roleid> | deal <roleid> <card> <card> | beat | list | quit";

        /// <summary>The game port's listener; "close" stops it (and drops every connection), "open" starts it again.</summary>
        public System.Net.Sockets.TcpListener Listener;

        /// <summary>Runs one operator line (under Lock) and returns what to print.</summary>
        public string Operator(string line)
        {
            if (line.Length == 0) return "";
            string[] a = line.Split(new[] { ' ' }, 2);
            string rest = a.Length > 1 ? a[1].Trim() : "";
            string[] w = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int n;
            switch (a[0])
            {
                case "kick":
                    int code = w.Length > 1 && int.TryParse(w[1], out n) ? n : 401002;
                    int kicked = 0;
                    foreach (Session s in Sessions.ToArray())
                    {
                        if (s.Role == null || (w.Length > 0 && w[0] != "all" && w[0] != s.Role.Id.ToString())) continue;
                        s.Send(new Logout_Res { code = code });
                        s.Role.Session = null;
                        s.Role = null;
                        kicked++;
                    }
                    return "kicked " + kicked;
                case "notice":
                    Broadcast(new Notice_BoardCast { time = Now, content = rest, repeat_num = 1, speed = 8000 });   // speed: ms a pass takes
                    return "notice sent";
                case "sys":
                    var push = new PushNotification();
                    push.club_msg.Add(new ClubNoticeMsg { type = SystemNotice, notification = rest, time = Now });
                    Broadcast(push);
                    return "system message sent";
                case "queue":
                    if (!int.TryParse(rest, out n)) return OperatorHelp;
                    SetQueue(n);
                    return "queue " + n;
                case "move":
                    if (!int.TryParse(rest, out n)) return OperatorHelp;
                    foreach (Session s in Sessions)
                    {
                        if (s.Queued) s.Send(new LoginQueue { move_set = n });
                    }
                    return "queue moved " + n;
                case "switch":
                    Switches.Clear();
                    foreach (string x in rest.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (int.TryParse(x, out n)) Switches.Add((ClientSwitchType)n);
                    }
                    foreach (Session s in Sessions) { if (s.Role != null) PushSwitches(s); }
                    return "switches " + string.Join(",", Switches);
                case "gold":
                case "diamond":
                case "jetton":
                    Role r = w.Length > 1 && int.TryParse(w[0], out n) ? GetRole(n) : null;
                    if (r == null || !int.TryParse(w[1], out n)) return "no such role";
                    SetProp(r, a[0] == "gold" ? PropGold : a[0] == "diamond" ? PropDiamond : PropJetton, n, (PropsChangeCause)8);
                    return a[0] + " of " + r.Id + " = " + n;
                case "vip":
                    int lvl, days;
                    r = w.Length > 2 && int.TryParse(w[0], out n) ? GetRole(n) : null;
                    if (r == null || !int.TryParse(w[1], out lvl) || !int.TryParse(w[2], out days)) return "no such role";
                    r.Info.roletreasure.vip = lvl;
                    r.Info.roletreasure.vip_date = Now + days * 86400;
                    SendTo(r.Id, new PropsVipChange { n_vip = lvl, n_vip_expire = r.Info.roletreasure.vip_date, why = (PropsChangeCause)8 });
                    return "vip of " + r.Id + " = " + lvl;
                case "giftcode":
                    if (w.Length < 2 || !int.TryParse(w[1], out n)) return OperatorHelp;
                    GiftCodes[w[0]] = n;
                    return "gift code " + w[0] + " = " + n + " gold";
                case "feedback":
                    return Feedback.Count + " posts" + (Feedback.Count > 0 ? "\n" + System.Net.WebUtility.UrlDecode(string.Join("\n", Feedback)) : "");
                case "admit":
                    return AnswerEnter(w);
                case "timeup":
                    return TimeUp(rest);
                case "gmnotice":
                    GmNotice = rest;
                    return "gm notice " + (rest.Length == 0 ? "cleared" : "set");
                case "sng":
                case "join":
                case "level":
                    return SngOperator(a[0], rest);
                case "version":
                    // clients older than this are told to update (web version check and sign-in)
                    if (!int.TryParse(rest, out n)) return OperatorHelp;
                    MajorVersion = n;
                    return "client version " + n;
                case "close":
                    Listener.Stop();
                    foreach (Session s in Sessions.ToArray()) s.Close();
                    return "game server closed";
                case "open":
                    Program.Listen(this);
                    return "game server open";
                case "as":
                    return ClubOperatorAs(w);
                case "clubs":
                    return ClubList();
                case "ban":
                    return ClubBan(w);
                case "role":
                    return int.TryParse(rest, out n) && GetRole(n) != null ? RoleText(GetRole(n)) : "no such role";
                case "rub":
                    return Rub(w);
                case "deal":
                    return DealNext(w);
                case "beat":
                    foreach (Session s in Sessions) { if (s.Role != null) s.SendRaw(MsgCode.HEAR_BEAT_REQ, -1, new byte[0]); }
                    return "heartbeat sent";
                case "list":
                    var sb = new StringBuilder();
                    foreach (Session s in Sessions)
                    {
                        sb.Append("session ").Append(s.Id).Append(s.Role != null ? " role " + s.Role.Id + " " + s.Role.Name : s.Queued ? " queued" : "").Append(" pings " + s.Pings + " beats " + s.Beats).Append('\n');
                    }
                    sb.Append(Roles.Count + " roles, " + Rooms.Count + " rooms, " + Clubs.Count + " clubs, " + Games.Count + " games");
                    return sb.ToString();
            }
            return OperatorHelp;
        }

        /// <summary>Sends to every signed-in session.</summary>
        public void Broadcast(object msg)
        {
            foreach (Session s in Sessions) { if (s.Role != null) s.Send(msg); }
        }

        void PushSwitches(Session s)
        {
            var p = new Push_ClientSwitch();
            p.switchs.AddRange(Switches);
            s.Send(p);
        }

        public const PropsType PropGold = (PropsType)100001, PropDiamond = (PropsType)100002, PropJetton = (PropsType)100003;
        const ClubNoticeType SystemNotice = ClubNoticeType.CNT_OTHER_NOTICE;

        /// <summary>Sets a balance and tells the role.</summary>
        public void SetProp(Role r, PropsType type, int value, PropsChangeCause why)
        {
            RoleTreasure t = r.Info.roletreasure;
            if (type == PropGold) t.gold = value;
            else if (type == PropDiamond) t.diamond = value;
            else t.jetton = value;
            t.modify_t = Now;
            SendTo(r.Id, new PropsChange { type = type, newnum = value, why = why });
        }

        public int GetProp(Role r, PropsType type)
        {
            RoleTreasure t = r.Info.roletreasure;
            return type == PropGold ? t.gold : type == PropDiamond ? t.diamond : t.jetton;
        }
    }
}
