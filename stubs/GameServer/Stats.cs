// Stands in for the game's server: a player's statistics (the exploits the data analysis shows), counted
// from each action at a table, each hand stored and each SNG finished.
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    public partial class World
    {
        /// <summary>What each role did in the hand being played at a table.</summary>
        class HandTally
        {
            public int Hand, Raises, Aggressor;
            public readonly Dictionary<int, int[]> Roles = new Dictionary<int, int[]>();
            public int[] Of(int id) { int[] c; if (!Roles.TryGetValue(id, out c)) Roles[id] = c = new int[9]; return c; }
        }

        // a role's counts in a hand: the first six are yes (1) or no (0)
        const int Vpip = 0, Pfr = 1, ThreeBetChance = 2, ThreeBet = 3, CBetChance = 4, CBet = 5, Bets = 6, Raises = 7, Calls = 8;

        readonly Dictionary<Room, HandTally> m_tallies = new Dictionary<Room, HandTally>();
        /// <summary>Chips a role bought at a cash table that are counted already: "room_role" -> chips.</summary>
        readonly Dictionary<string, int> m_countedBuy = new Dictionary<string, int>();

        HandTally TallyOf(Room room)
        {
            HandTally t;
            if (!m_tallies.TryGetValue(room, out t) || t.Hand != room.HandNum) m_tallies[room] = t = new HandTally { Hand = room.HandNum };
            return t;
        }

        /// <summary>
        /// One action, before its chips go in: putting in chips before the flop is voluntary (VPIP), more than
        /// owed is a bet (none owed) or a raise. Acting before the flop against one raise is a chance to 3-bet;
        /// the last raiser before the flop has, at his first move on the flop, a chance to continue with a bet.
        /// </summary>
        void CountAction(Room room, PosInfo pos, OperType type, int add, int owe)
        {
            HandTally t = TallyOf(room);
            int[] c = t.Of(pos.roleid_cur);
            bool raise = type != OperType.FOLD && add > owe, call = type != OperType.FOLD && add > 0 && !raise;
            if (room.Street == 1)
            {
                if (add > 0 && type != OperType.FOLD) c[Vpip] = 1;
                if (t.Raises == 1) c[ThreeBetChance] = 1;
                if (raise)
                {
                    c[Pfr] = 1;
                    if (t.Raises == 1) c[ThreeBet] = 1;
                    t.Raises++;
                    t.Aggressor = pos.roleid_cur;
                }
            }
            else if (room.Street == 2 && pos.roleid_cur == t.Aggressor && c[CBetChance] == 0)
            {
                c[CBetChance] = 1;
                if (raise && room.HighBet == 0) c[CBet] = 1;
            }
            if (raise) c[room.HighBet == 0 ? Bets : Raises]++;
            else if (call) c[Calls]++;
        }

        /// <summary>
        /// A stored hand, for each role in it: the hand and what it did go to its SNG or cash-game figures (a hand
        /// won only when entered voluntarily: the win rate is over those); at a
        /// cash table also its result, the chips bought since last counted, a game at its first hand in the
        /// room, and a game won while the room's results add up above 0.
        /// </summary>
        void CountHand(Room room, HandRecord rec)
        {
            HandTally t = TallyOf(room);
            foreach (KeyValuePair<int, int> r in rec.Result)
            {
                Role role = GetRole(r.Key);
                if (role == null) continue;
                int[] c = t.Hand == rec.Hand ? t.Of(r.Key) : new int[9];
                int won = r.Value > 0 ? c[Vpip] : 0;
                if (room.Match != null)
                {
                    EXP_SNG s = role.Info.roleexploits.sng;
                    s.th++; s.wh += won; s.vph += c[Vpip]; s.pbh += c[Pfr]; s.prbh += c[ThreeBet]; s.pfbh += c[CBetChance]; s.fcbh += c[CBet];
                    s.bn += c[Bets]; s.rn += c[Raises]; s.cn += c[Calls];
                    continue;
                }
                EXP_HD h = role.Info.roleexploits.hd;
                h.th++; h.wh += won; h.vph += c[Vpip]; h.pbh += c[Pfr]; h.nth += c[ThreeBetChance]; h.prbh += c[ThreeBet]; h.pfbh += c[CBetChance]; h.fcbh += c[CBet];
                h.bn += c[Bets]; h.rn += c[Raises]; h.cn += c[Calls];
                h.tr += r.Value;
                List<HandRecord> mine = room.Hands.FindAll(x => x.Result.ContainsKey(r.Key));
                int sum = 0;
                foreach (HandRecord x in mine) sum += x.Result[r.Key];
                if (mine.Count == 1) h.tg++;
                if ((sum > 0) != (sum - r.Value > 0)) h.wg += sum > 0 ? 1 : -1;
                RoleInfoInRoom me = InRoom(room, r.Key);
                string key = room.Id + "_" + r.Key;
                int counted;
                m_countedBuy.TryGetValue(key, out counted);
                // a role that left and came back starts its buying again from 0
                if (me != null) { h.tb += me.total - (counted <= me.total ? counted : 0); m_countedBuy[key] = me.total; }
            }
        }

        /// <summary>A finished SNG, for each role in it: the game, its fee, result (prize less fee), place and
        /// whether it reached the final table (a place no lower than a table's seats).</summary>
        void CountGame(Game g)
        {
            foreach (PlayerInfo_Item p in g.Players)
            {
                Role role = GetRole(p.role_info.role_id);
                if (role == null) continue;
                EXP_SNG s = role.Info.roleexploits.sng;
                int result = (g.Bonus.ContainsKey(role.Id) ? g.Bonus[role.Id] : 0) - g.Fee;
                s.tg++;
                s.tb += g.Fee;
                s.tr += result;
                if (result > 0) s.wg++;
                if (p.game_ranking <= g.Opt.seat_num) s.ft++;
                if (p.game_ranking == 1) s.first++;
                else if (p.game_ranking == 2) s.second++;
                else if (p.game_ranking == 3) s.third++;
            }
        }
    }
}
