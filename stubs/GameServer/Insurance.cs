// Stands in for the game's server: all-in insurance (priced and paid by cfg_odds) and the squeeze of
// the next card.
using System;
using System.Collections.Generic;
using System.Globalization;
using GameProtocol;

namespace GameServer
{
    /// <summary>Insurance offered in a room until the next card: who may buy, on which outs, and what was bought.</summary>
    public class Insurance
    {
        public int Buyer, EndTime, Delays, BuyNum, Payment;
        public readonly List<int> Outs = new List<int>(), BuyOuts = new List<int>();
        public bool Bought;
    }

    public partial class World
    {
        /// <summary>Room id -> the insurance offered there now.</summary>
        readonly Dictionary<int, Insurance> m_insurance = new Dictionary<int, Insurance>();
        /// <summary>Room id -> the role that squeezes the next card dealt there, and in which hand.</summary>
        readonly Dictionary<int, KeyValuePair<int, int>> m_rubApplies = new Dictionary<int, KeyValuePair<int, int>>();
        /// <summary>Room id -> the role squeezing now, and the room's step while it waits.</summary>
        readonly Dictionary<int, KeyValuePair<int, int>> m_rubbing = new Dictionary<int, KeyValuePair<int, int>>();

        void RegisterInsurance()
        {
            On<InsuranceChangeOuts_Req>(OnInsuranceChangeOuts);
            On<InsuranceChangeNum_Req>(OnInsuranceChangeNum);
            On<InsuranceConfirm_Req>(OnInsuranceConfirm);
            On<InsuranceApplyDelay_Req>(OnInsuranceApplyDelay);
            On<RubApply_Req>(OnRubApply);
            On<RubChangeCardPos_Req>(OnRubChangeCardPos);
            On<RubShowCard_Req>(OnRubShowCard);
        }

        /// <summary>Offers insurance to the player ahead (type 1) on the outs of those behind, all of them chosen at first.</summary>
        void BeginInsurance(Room room, InsuranceBegin begin)
        {
            var ins = new Insurance { Buyer = begin.player_hands[0].player_id, EndTime = begin.end_time };
            foreach (InsuranceHands h in begin.player_hands) foreach (int c in h.outs) if (!ins.Outs.Contains(c)) ins.Outs.Add(c);
            ins.BuyOuts.AddRange(ins.Outs);
            begin.delay_cost = DelayCost(1);
            m_insurance[room.Id] = ins;
            ToRoom(room, begin);
        }

        /// <summary>The time to buy runs out: the offer is closed and the next card dealt.</summary>
        void InsuranceWait(Room room, int seconds)
        {
            int wait = ++room.Step;
            Later(seconds * 1000, () => { if (room.Step != wait) return; m_insurance.Remove(room.Id); ToRoom(room, MsgCode.INSURANCE_BOARDCAST_TIMEOUT); room.Step++; EndRound(room); });
        }

        /// <summary>The insurance of the role that may buy it in the frame's room (null: none).</summary>
        Insurance InsuranceOf(Session s, Frame f, out Room room)
        {
            room = RoomOf(f);
            Insurance ins;
            return room != null && m_insurance.TryGetValue(room.Id, out ins) && !ins.Bought && ins.Buyer == s.Role.Id ? ins : null;
        }

        /// <summary>cfg_odds: what one chip insured pays when one of n outs comes (past the last row, the last row's).</summary>
        static float Odds(int n, bool omaha)
        {
            List<string[]> rows = Config.Rows("cfg_odds.txt");
            if (n <= 0 || rows.Count == 0) return 0;
            string[] row = rows.Find(r => Config.Int(r, 0) == n) ?? rows[rows.Count - 1];
            float v;
            return row.Length > (omaha ? 2 : 1) && float.TryParse(row[omaha ? 2 : 1], NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
        }

        /// <summary>The most that may be insured on n outs: what pays the whole pot.</summary>
        int MaxInsure(Room room, int n)
        {
            int pot = 0;
            foreach (int p in room.Info.potinfo.pot) pot += p;
            float odds = Odds(n, room.Omaha);
            return odds <= 0 ? 0 : (int)(pot / odds);
        }

        void OnInsuranceChangeOuts(Session s, InsuranceChangeOuts_Req req, Frame f)
        {
            Room room;
            Insurance ins = InsuranceOf(s, f, out room);
            if (ins == null || req.lst_outs.Count == 0 || !req.lst_outs.TrueForAll(ins.Outs.Contains)) { s.Send(new InsuranceChangeOuts_Res { code = 202005 }, f.Room); return; }
            ins.BuyOuts.Clear();
            ins.BuyOuts.AddRange(req.lst_outs);
            s.Send(new InsuranceChangeOuts_Res { code = 0 }, room.Idx);
            var b = new InsuranceChangeOuts();
            b.lst_outs.AddRange(ins.BuyOuts);
            ToRoom(room, b);
        }

        /// <summary>An amount to insure, up to what pays the pot on the outs chosen (202031 past it).</summary>
        void OnInsuranceChangeNum(Session s, InsuranceChangeNum_Req req, Frame f)
        {
            Room room;
            Insurance ins = InsuranceOf(s, f, out room);
            if (ins == null) { s.Send(new InsuranceChangeNum_Res { code = 202005 }, f.Room); return; }
            if (req.buy_num <= 0 || req.buy_num > MaxInsure(room, ins.BuyOuts.Count)) { s.Send(new InsuranceChangeNum_Res { code = 202031 }, room.Idx); return; }
            ins.BuyNum = req.buy_num;
            s.Send(new InsuranceChangeNum_Res { code = 0 }, room.Idx);
            ToRoom(room, new InsuranceChangeNum { buy_num = ins.BuyNum });
        }

        /// <summary>
        /// Buys the insurance (it pays buy_num times the odds of the outs' count when one of them comes), or gives it up
        /// (amount 0, code 1); either way the next card is dealt now.
        /// </summary>
        void OnInsuranceConfirm(Session s, InsuranceConfirm_Req req, Frame f)
        {
            Room room;
            Insurance ins = InsuranceOf(s, f, out room);
            if (ins == null || (req.buy_num > 0 && req.buy_outs.Count == 0) || !req.buy_outs.TrueForAll(ins.Outs.Contains)) { s.Send(new InsuranceConFirm_Res { code = 202005 }, f.Room); return; }
            if (req.buy_num < 0 || req.buy_num > MaxInsure(room, req.buy_outs.Count)) { s.Send(new InsuranceConFirm_Res { code = 202031 }, room.Idx); return; }
            ins.Bought = true;
            ins.BuyOuts.Clear();
            ins.BuyOuts.AddRange(req.buy_outs);
            ins.BuyNum = req.buy_num;
            ins.Payment = (int)(req.buy_num * Odds(req.buy_outs.Count, room.Omaha));
            int code = req.buy_num == 0 ? 1 : 0;
            s.Send(new InsuranceConFirm_Res { code = code, buy_outs = ins.BuyOuts.Count, buy_num = ins.BuyNum, payment_num = ins.Payment }, room.Idx);
            ToRoom(room, new InsuranceConfirm { code = code, buy_outs = ins.BuyOuts.Count, buy_num = ins.BuyNum, payment_num = ins.Payment }, s.Role.Id);
            room.Step++;
            EndRound(room);
        }

        /// <summary>cfg_delay's row for the n-th delay (past the last row, the last row): cost type and cost.</summary>
        static string[] DelayRow(int n)
        {
            List<string[]> rows = Config.Rows("cfg_delay.txt");
            return rows.Find(r => Config.Int(r, 0) == n) ?? (rows.Count > 0 ? rows[rows.Count - 1] : null);
        }

        static int DelayCost(int n) { string[] row = DelayRow(n); return row == null ? 0 : Config.Int(row, 2); }

        /// <summary>More time to buy, paid by cfg_delay (by how many times this offer was delayed).</summary>
        void OnInsuranceApplyDelay(Session s, InsuranceApplyDelay_Req req, Frame f)
        {
            Room room;
            Insurance ins = InsuranceOf(s, f, out room);
            if (ins == null) { s.Send(new InsuranceApplyDelay_Res { code = 202005 }, f.Room); return; }
            string[] row = DelayRow(ins.Delays + 1);
            if (row != null && !Pay(s.Role, Config.Int(row, 1), Config.Int(row, 2))) { s.Send(new InsuranceApplyDelay_Res { code = ShortCode(Config.Int(row, 1)) }, room.Idx); return; }
            ins.Delays++;
            ins.EndTime += TurnSeconds;
            InsuranceWait(room, ins.EndTime - Now);
            s.Send(new InsuranceApplyDelay_Res { code = 0, timeout = ins.EndTime, next_delay_cost = DelayCost(ins.Delays + 1) }, room.Idx);
            ToRoom(room, new InsuranceApplyDelay { timeout = ins.EndTime }, s.Role.Id);
        }

        /// <summary>The card dealt after an offer settles the insurance bought: the buyer paid the amount and gets the payment if the card is an out.</summary>
        void SettleInsurance(Room room, List<int> cards)
        {
            Insurance ins;
            if (!m_insurance.TryGetValue(room.Id, out ins)) return;
            m_insurance.Remove(room.Id);
            if (!ins.Bought || ins.BuyNum == 0) return;
            int result = cards.Exists(ins.BuyOuts.Contains) ? ins.Payment : 0;
            RoleInfoInRoom r = InRoom(room, ins.Buyer);
            if (r != null) r.jetton += result - ins.BuyNum;
            ToRoom(room, new InsuranceSettle { code = 0, player_id = ins.Buyer, result = result, time = Now });
        }

        /// <summary>The role offered insurance may choose to squeeze the card that comes next.</summary>
        void OnRubApply(Session s, RubApply_Req req, Frame f)
        {
            Room room;
            if (InsuranceOf(s, f, out room) == null) { s.Send(new RubApply_Res { code = 202005 }, f.Room); return; }
            m_rubApplies[room.Id] = new KeyValuePair<int, int>(s.Role.Id, room.HandNum);
            s.Send(new RubApply_Res { code = 0 }, room.Idx);
        }

        /// <summary>
        /// Before a card is dealt: if a role still in the hand squeezes it, the room sees the squeeze (RubBegin) and
        /// the deal waits, with nobody to act, for the card shown or the time out.
        /// </summary>
        bool Squeeze(Room room)
        {
            KeyValuePair<int, int> apply;
            if (!m_rubApplies.TryGetValue(room.Id, out apply)) return false;
            m_rubApplies.Remove(room.Id);
            int id = apply.Key;
            if (apply.Value != room.HandNum || SeatOf(room, id) == null) return false;
            room.Info.game.position = -1;
            int wait = ++room.Step;
            m_rubbing[room.Id] = new KeyValuePair<int, int>(id, wait);
            ToRoom(room, new RubBegin { rub_card = room.Deck[0], rub_role_id = id, end_time = Now + TurnSeconds });
            Later(TurnSeconds * 1000, () => { if (room.Step != wait) return; m_rubbing.Remove(room.Id); ToRoom(room, new RubTimeOut()); EndRound(room); });
            return true;
        }

        bool Rubbing(Session s, Frame f, out Room room)
        {
            room = RoomOf(f);
            KeyValuePair<int, int> rub;
            return room != null && m_rubbing.TryGetValue(room.Id, out rub) && rub.Key == s.Role.Id && rub.Value == room.Step;
        }

        /// <summary>The squeezing role moves the cover; the others see it follow.</summary>
        void OnRubChangeCardPos(Session s, RubChangeCardPos_Req req, Frame f)
        {
            Room room;
            if (!Rubbing(s, f, out room)) { s.Send(new RubChangeCardPos_Res { code = 202005 }, f.Room); return; }
            s.Send(new RubChangeCardPos_Res { code = 0 }, room.Idx);
            ToRoom(room, new RubChangeCardPos { x = req.x, y = req.y }, s.Role.Id);
        }

        /// <summary>The squeezing role shows the card: the squeeze closes for everyone and the card is dealt.</summary>
        void OnRubShowCard(Session s, RubShowCard_Req req, Frame f)
        {
            Room room;
            if (!Rubbing(s, f, out room)) { s.Send(new RubShowCard_Res { code = 202005 }, f.Room); return; }
            m_rubbing.Remove(room.Id);
            s.Send(new RubShowCard_Res { code = 0 }, room.Idx);
            ToRoom(room, MsgCode.RUB_SHOW_CARD, s.Role.Id);
            room.Step++;
            EndRound(room);
        }
    }
}
