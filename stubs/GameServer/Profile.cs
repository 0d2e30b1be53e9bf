// Stands in for the game's server: the shop, other players' profiles, renaming, gifts of gold,
// notification switches and the history of games played in this run.
using System;
using System.Collections.Generic;
using GameProtocol;

namespace GameServer
{
    public partial class World
    {
        readonly Dictionary<int, SaveNotiSwitchs_Req> m_notiSwitches = new Dictionary<int, SaveNotiSwitchs_Req>();

        void RegisterProfile()
        {
            On<StoreBuyGoods_Req>(OnStoreBuyGoods);
            On<GetOtherInfo_Req>((s, r, f) => { Role o = GetRole(r.roleid); s.Send(new GetOtherInfo_Res { code = o == null ? 202006 : 0, roleinfo = o == null ? null : o.Info }); });
            On<ModifyRoleName_Req>(OnModifyRoleName);
            On<Present_Req>(OnPresent);
            On<GetNotiSwitchs_Req>(OnGetNotiSwitchs);
            On<SaveNotiSwitchs_Req>((s, r, f) => { m_notiSwitches[s.Role.Id] = r; s.Send(new SaveNotiSwitchs_Res { code = 0 }); });
            On<GetHistoryRecord_Req>(OnGetHistoryRecord);
            On<GetRoleHistoryRecordGeneral_Req>(OnGetRoleHistoryGeneral);
        }

        /// <summary>Prices come from the client's cfg_store table: price in diamonds, days, amount of gold.</summary>
        void OnStoreBuyGoods(Session s, StoreBuyGoods_Req req, Frame f)
        {
            Role me = s.Role;
            string[] item = Config.Rows("cfg_store.txt").Find(r => Config.Int(r, 0) == req.goods_id);
            if (item == null) { s.Send(new StoreBuyGoods_Res { code = 500003, goods_id = req.goods_id, club_id = req.club_id }); return; }
            int shop = Config.Int(item, 1), cost = Config.Int(item, 7), days = Config.Int(item, 8), gold = Config.Int(item, 9);
            Club club = shop == 2 ? ClubOf(req.club_id) : null;
            if (shop == 2 && club == null) { s.Send(new StoreBuyGoods_Res { code = 301001, goods_id = req.goods_id, club_id = req.club_id }); return; }
            if (me.Info.roletreasure.diamond < cost) { s.Send(new StoreBuyGoods_Res { code = 500002, goods_id = req.goods_id, club_id = req.club_id }); return; }
            RoleTreasure t = me.Info.roletreasure;
            if (cost > 0) SetProp(me, PropDiamond, t.diamond - cost, (PropsChangeCause)9);
            if (gold > 0) SetProp(me, PropGold, t.gold + gold, (PropsChangeCause)10);
            var res = new StoreBuyGoods_Res { code = 0, goods_id = req.goods_id, club_id = req.club_id };
            if (club != null)
            {
                // A club level lasts its days from now; level 1 never runs out.
                club.Info.club_lvl = req.goods_id;
                club.Info.expire_date = days > 0 ? Now + days * 86400 : 0;
                res.club_lvl = club.Info.club_lvl;
                res.club_lvl_date = club.Info.expire_date;
            }
            else if (days > 0)
            {
                // A card with days is VIP: the role's vip holds the card's goods id, and the days add on.
                t.vip = req.goods_id;
                t.vip_date = Math.Max(t.vip_date, Now) + days * 86400;
            }
            res.vip = t.vip;
            res.vip_date = t.vip_date;
            s.Send(res);
        }

        void OnModifyRoleName(Session s, ModifyRoleName_Req req, Frame f)
        {
            // cfg_renamecost row 1: what renaming a player costs, and in which balance.
            string[] row = Config.Rows("cfg_renamecost.txt").Find(r => Config.Int(r, 0) == 1);
            PropsType type = row == null ? PropDiamond : (PropsType)Config.Int(row, 1);
            int cost = row == null ? 0 : Config.Int(row, 2);
            if (GetProp(s.Role, type) < cost) { s.Send(new ModifyRoleName_Res { code = type == PropGold ? 500001 : 500002 }); return; }
            if (cost > 0) SetProp(s.Role, type, GetProp(s.Role, type) - cost, (PropsChangeCause)2);
            s.Role.Info.rolebaseinfo.name = req.name;
            s.Send(new ModifyRoleName_Res { code = 0 });
        }

        void OnPresent(Session s, Present_Req req, Frame f)
        {
            Role to = GetRole(req.role_id);
            if (to == null) { s.Send(new Present_Res { code = 202006, role_id = req.role_id }); return; }
            if (req.gold <= 0 || s.Role.Info.roletreasure.gold < req.gold) { s.Send(new Present_Res { code = 500001, role_id = req.role_id }); return; }
            SetProp(s.Role, PropGold, s.Role.Info.roletreasure.gold - req.gold, (PropsChangeCause)2);
            SetProp(to, PropGold, to.Info.roletreasure.gold + req.gold, (PropsChangeCause)2);
            Club c = ClubOf(req.club_id);
            s.Send(new Present_Res { code = 0, role_id = to.Id, role_name = to.Name, gold = req.gold });
            SendTo(to.Id, new Present_Notice { code = 0, sender_id = s.Role.Id, sender_name = s.Role.Name, gold = req.gold, club_name = c == null ? "" : c.Info.club_name, time = Now });
        }

        void OnGetNotiSwitchs(Session s, GetNotiSwitchs_Req req, Frame f)
        {
            SaveNotiSwitchs_Req saved;
            var res = new GetNotiSwitchs_Res { code = 0 };
            if (m_notiSwitches.TryGetValue(s.Role.Id, out saved))
            {
                res.m_switch = saved.m_switch;
                res.fast_game_switch = saved.fast_game_switch;
                res.club_game_swirchs.AddRange(saved.club_game_swirchs);
            }
            s.Send(res);
        }

        /// <summary>One line per room the role played a hand in.</summary>
        void OnGetHistoryRecord(Session s, GetHistoryRecord_Req req, Frame f)
        {
            var res = new GetHistoryRecord_Res { code = 0, type = req.type };
            if (req.type == MatchType.MT_TD)
            {
                foreach (Room room in Rooms.Values)
                {
                    List<HandRecord> mine = room.Hands.FindAll(h => h.Result.ContainsKey(s.Role.Id));
                    if (mine.Count == 0) continue;
                    int sum = 0;
                    foreach (HandRecord h in mine) sum += h.Result[s.Role.Id];
                    Club c = ClubOf(room.ClubId);
                    Role owner = GetRole(room.OwnerId);
                    int end = room.Closed ? room.Info.baseinfo.endtime : Now;
                    res.record.Add(new HistoryRecord
                    {
                        id = room.Info.baseinfo.game_id, room_name = room.Opt.name, ho_id = room.OwnerId, icon = owner == null ? 0 : owner.Icon,
                        club_name = c == null ? "" : c.Info.club_name, time = room.Info.baseinfo.starttime, hands = mine.Count,
                        sb = room.Small, bb = room.Big, duration = (end - room.Info.baseinfo.starttime) / 60f, game_type = room.Opt.game_type, gain_loss = sum,
                    });
                }
            }
            else AddMatchHistory(s.Role.Id, res.record_m);
            s.Send(res, f.Room);
        }

        /// <summary>Profit, hands and games by month and game kind.</summary>
        void OnGetRoleHistoryGeneral(Session s, GetRoleHistoryRecordGeneral_Req req, Frame f)
        {
            var res = new GetRoleHistoryRecordGeneral_Res { code = 0, type = req.type };
            if (req.type == MatchType.MT_TD)
            {
                var months = new Dictionary<int, RoleRecordGeneral>();
                foreach (Room room in Rooms.Values)
                {
                    var counted = new HashSet<int>();
                    foreach (HandRecord h in room.Hands)
                    {
                        int won;
                        if (!h.Result.TryGetValue(s.Role.Id, out won)) continue;
                        DateTime d = DateTimeOffset.FromUnixTimeSeconds(h.Time).UtcDateTime;
                        RoleRecordGeneral g;
                        if (!months.TryGetValue(d.Year * 100 + d.Month, out g)) months[d.Year * 100 + d.Month] = g = new RoleRecordGeneral { year = d.Year, month = d.Month };
                        bool first = counted.Add(d.Year * 100 + d.Month);
                        if (room.Opt.game_type == GameType.GT_HOLDEM) { g.profit_holdem += won; g.hands_holdem++; if (first) g.games_holdem++; }
                        else if (room.Opt.game_type == GameType.GT_PLO) { g.profit_plo += won; g.hands_plo++; if (first) g.games_plo++; }
                        else { g.profit_nlo += won; g.hands_nlo++; if (first) g.games_nlo++; }
                    }
                }
                res.info.AddRange(months.Values);
            }
            s.Send(res, f.Room);
        }
    }
}
