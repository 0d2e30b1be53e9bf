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
            On<GetOtherInfo_Req>((s, r, f) => { RoleInfo o = InfoOf(r.roleid); s.Send(new GetOtherInfo_Res { code = o == null ? 202006 : 0, roleinfo = o }); });
            On<ModifyRoleName_Req>(OnModifyRoleName);
            On<Present_Req>(OnPresent);
            On<GetNotiSwitchs_Req>(OnGetNotiSwitchs);
            On<SaveNotiSwitchs_Req>((s, r, f) => { m_notiSwitches[s.Role.Id] = r; s.Send(new SaveNotiSwitchs_Res { code = 0 }); });
            On<GetHistoryRecord_Req>(OnGetHistoryRecord);
            On<GetRoleHistoryRecordGeneral_Req>(OnGetRoleHistoryGeneral);
            On<GetGiftBagByCode_Req>(OnGetGiftBag);
        }

        /// <summary>A role's info; for a stand-in player at a table or in an SNG, what its seat shows of it (null: nobody).</summary>
        public RoleInfo InfoOf(int id)
        {
            Role o = GetRole(id);
            if (o != null) return o.Info;
            string name = null;
            int icon = 0;
            foreach (Room room in Rooms.Values)
            {
                RoleInfoInRoom b = room.Bots.Contains(id) ? room.Info.roleinfo.Find(x => x.id == id) : null;
                if (b != null) { name = b.name; icon = b.icon; }
            }
            foreach (Game g in Games.Values)
            {
                PlayerInfo_Item p = g.Player(id);
                if (p != null) { name = p.role_info.role_name; icon = p.role_info.role_icon; }
            }
            if (name == null) return null;
            return new RoleInfo { roleid = id, rolebaseinfo = new RoleBaseInfo { roleid = id, name = name, icon = icon },
                roletreasure = new RoleTreasure { roleid = id, vip = 201 }, roleexploits = new RoleExploits { roleid = id, hd = new EXP_HD(), sng = new EXP_SNG() } };
        }

        /// <summary>Operator "role": a role's profile, balances, remarks and tags.</summary>
        string RoleText(Role r)
        {
            RoleBaseInfo b = r.Info.rolebaseinfo;
            var sb = new System.Text.StringBuilder();
            sb.Append("role " + r.Id + " " + b.name + " city " + b.city + " sex " + b.sex + " icon " + b.icon + " desc " + b.desc +
                " gold " + r.Info.roletreasure.gold + " diamond " + r.Info.roletreasure.diamond);
            foreach (Remarks m in r.Remarks) sb.Append("\nremark " + m.role_id + " " + m.role_name + " " + m.remarks + " tag " + m.tag_id + " notes " + m.game_notes);
            foreach (RemarksTag t in r.Tags) sb.Append("\ntag " + t.tag_id + " " + t.tag_name);
            return sb.ToString();
        }

        /// <summary>Gift codes the operator issued ("giftcode"), each worth its gold until used once.</summary>
        public readonly Dictionary<string, int> GiftCodes = new Dictionary<string, int>();

        void OnGetGiftBag(Session s, GetGiftBagByCode_Req req, Frame f)
        {
            int gold;
            if (req.gift_code == null || !GiftCodes.TryGetValue(req.gift_code, out gold)) { s.Send(new GetGiftBagByCode_Res { code = 500004 }); return; }
            GiftCodes.Remove(req.gift_code);
            SetProp(s.Role, PropGold, s.Role.Info.roletreasure.gold + gold, PropsChangeCause.PROPS_GIFTS_CODE);
            var res = new GetGiftBagByCode_Res { code = 0 };
            res.gift.Add(new ItemAndNum { item_id = (int)PropGold, num = gold });
            s.Send(res);
        }

        /// <summary>
        /// Prices come from the client's cfg_store table: type (1 gold, 2 VIP, 3 club level), status (50 not
        /// for sale), price in diamonds, days, amount of gold. Store failures answer in Response_Code.
        /// </summary>
        void OnStoreBuyGoods(Session s, StoreBuyGoods_Req req, Frame f)
        {
            Role me = s.Role;
            string[] item = Config.Rows("cfg_store.txt").Find(r => Config.Int(r, 0) == req.goods_id && Config.Int(r, 3) != 50);
            if (item == null) { s.Send(new StoreBuyGoods_Res { code = (int)Response_Code.ERROR_STORE_GOODS_NOT_EXIST, goods_id = req.goods_id, club_id = req.club_id }); return; }
            int type = Config.Int(item, 2), cost = Config.Int(item, 7), days = Config.Int(item, 8), gold = Config.Int(item, 9);
            Club club = type == 3 ? ClubOf(req.club_id) : null;
            if (type == 3 && (club == null || club.Info.founder_id != me.Id)) { s.Send(new StoreBuyGoods_Res { code = 301001, goods_id = req.goods_id, club_id = req.club_id }); return; }
            if (me.Info.roletreasure.diamond < cost) { s.Send(new StoreBuyGoods_Res { code = (int)Response_Code.ERROR_STORE_BUY_JEWEL_NOT_ENOUGH, goods_id = req.goods_id, club_id = req.club_id }); return; }
            RoleTreasure t = me.Info.roletreasure;
            if (cost > 0) SetProp(me, PropDiamond, t.diamond - cost, (PropsChangeCause)9);
            // a club level's amount is its members cap (cfg_store 数量1), not gold
            if (type == 1 && gold > 0) SetProp(me, PropGold, t.gold + gold, (PropsChangeCause)10);
            var res = new StoreBuyGoods_Res { code = 0, goods_id = req.goods_id, club_id = req.club_id };
            if (club != null)
            {
                // A club level lasts its days from now; level 1 never runs out.
                club.Info.club_lvl = req.goods_id;
                club.Info.expire_date = days > 0 ? Now + days * 86400 : 0;
                res.club_lvl = club.Info.club_lvl;
                res.club_lvl_date = club.Info.expire_date;
            }
            else if (type == 2)
            {
                // VIP: the role's vip holds the card's goods id (201 the plain level), and the days add on.
                t.vip = req.goods_id;
                t.vip_date = Math.Max(t.vip_date, Now) + days * 86400;
                SendTo(me.Id, new PropsVipChange { n_vip = t.vip, n_vip_expire = t.vip_date, why = (PropsChangeCause)10 });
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
            // The request counts units of 10000 gold; the sender also pays a 5% fee (as UIPresent shows).
            int gold = req.gold * 10000, fee = req.gold * 500;
            if (req.gold <= 0 || s.Role.Info.roletreasure.gold < gold + fee) { s.Send(new Present_Res { code = 500001, role_id = req.role_id }); return; }
            SetProp(s.Role, PropGold, s.Role.Info.roletreasure.gold - gold - fee, (PropsChangeCause)2);
            SetProp(to, PropGold, to.Info.roletreasure.gold + gold, (PropsChangeCause)2);
            Club c = ClubOf(req.club_id);
            RoleInfoInClub m;
            if (c != null && c.Members.TryGetValue(s.Role.Id, out m)) m.gold = s.Role.Info.roletreasure.gold;
            if (c != null && c.Members.TryGetValue(to.Id, out m)) m.gold = to.Info.roletreasure.gold;
            s.Send(new Present_Res { code = 0, role_id = to.Id, role_name = to.Name, gold = gold });
            SendTo(to.Id, new Present_Notice { code = 0, sender_id = s.Role.Id, sender_name = s.Role.Name, gold = gold, club_name = c == null ? "" : c.Info.club_name, time = Now });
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
            // Every club of the role has its entry (0: all on), as the form saves only the clubs listed here.
            foreach (ClubBaseInfo c in ClubsOf(s.Role.Id))
            {
                if (!res.club_game_swirchs.Exists(x => x.club_id == c.club_id)) res.club_game_swirchs.Add(new ClubGameNotiSwitch { club_id = c.club_id });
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

        /// <summary>A game's result sheet: a cash room's record, or a finished SNG's.</summary>
        void OnGetGameRecord(Session s, GetGameRecord_Req req, Frame f)
        {
            var res = new GetGameRecord_Res { code = 0, type = req.type, record = new RoomRecord() };
            if (req.type != MatchType.MT_TD)
            {
                foreach (Game g in Games.Values) { if (g.Base.game_id == req.game_id) res.record_m = g.Record; }
                if (res.record_m == null) res.code = 202030;
            }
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
            else
            {
                // Finished SNG games (hold'em) by the month they ended: fees, prizes, places.
                var months = new Dictionary<int, RoleRecordGeneral_SNG>();
                foreach (Game g in Games.Values)
                {
                    PlayerInfo_Item p = g.Player(s.Role.Id);
                    if (p == null || g.Status != GameStatus_Match.GSM_FINISH) continue;
                    DateTime d = DateTimeOffset.FromUnixTimeSeconds(g.FinishT).UtcDateTime;
                    RoleRecordGeneral_SNG m;
                    if (!months.TryGetValue(d.Year * 100 + d.Month, out m)) months[d.Year * 100 + d.Month] = m = new RoleRecordGeneral_SNG { year = d.Year, month = d.Month };
                    int bonus = g.Bonus.ContainsKey(s.Role.Id) ? g.Bonus[s.Role.Id] : 0;
                    m.buy_in_holdem += g.Fee;
                    m.bonus_holdem += bonus;
                    m.num_holdem++;
                    if (bonus > 0) m.itm_holdem++;
                    if (p.game_ranking == 1) m.holdem_1++;
                    else if (p.game_ranking == 2) m.holdem_2++;
                    else if (p.game_ranking == 3) m.holdem_3++;
                }
                res.info_sng.AddRange(months.Values);
            }
            s.Send(res, f.Room);
        }
    }
}
