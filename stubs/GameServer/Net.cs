// Stands in for the game's server: the frame I/O, the message-name map and one session per connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using GameProtocol;

namespace GameServer
{
    /// <summary>
    /// Message class vs MsgCode, as the client's MsgMapping pairs them: the class name and the code
    /// name compared without underscores and case, plus the pairs whose names differ.
    /// </summary>
    public static class MsgMap
    {
        static readonly Dictionary<string, string> Odd = new Dictionary<string, string>
        {
            { "VerifyJoinClub_Req", "VERIFY_JOIN_REQ" }, { "VerifyJoinClub_Res", "VERIFY_JOIN_RES" },
            { "GetHistoryChatInClub_Req", "GET_HISTROY_CHATINCLUB_REQ" }, { "GetHistoryChatInClub_Res", "GET_HISTROY_CHATINCLUB_RES" },
            { "SitDown", "SIT_DOWN_B" }, { "Notice_BoardCast", "BOARDCAST_NOTICE" },
            { "InsuranceBegin", "INSURANCE_BOARDCAST_BEGIN" }, { "InsuranceTimeOut", "INSURANCE_BOARDCAST_TIMEOUT" },
            { "InsuranceSettle", "INSURANCE_BOARDCAST_SETTLE" }, { "BCDeuceSeven", "BROADCAST_DEUCE_SEVEN" },
            { "RubBegin", "RUB_BOARDCAST_BEGIN" }, { "RubTimeOut", "RUB_BOARDCAST_TIMEOUT" },
            { "ApplySignUP_Req", "APPLY_SINGN_UP_REQ" }, { "ApplySignUP_Res", "APPLY_SINGN_UP_RES" },
            { "SendActonInTable_Req", "SEND_ACTION_IN_TABLE_REQ" }, { "SendActonInTable_Res", "SEND_ACTION_IN_TABLE_RES" },
            { "SendActonInTable", "SEND_ACTION_IN_TABLE" },
            { "ClubBuyFund_Req", "CLUB_FUND_BUY_REQ" }, { "ClubBuyFund_Res", "CLUB_FUND_BUY_RES" },
            { "ClubAchievementEmpty_Req", "CLUB_ACHIEMENT_EMPTY_REQ" }, { "ClubAchievementEmpty_Res", "CLUB_ACHIEMENT_EMPTY_RES" },
            { "ClubNoticSelfHelp_Req", "CLUB_NOTICE_SELFHELP_REQ" }, { "ClubNoticSelfHelp_Res", "CLUB_NOTICE_SELFHELP_RES" },
        };

        static readonly Dictionary<Type, MsgCode> CodeOf = new Dictionary<Type, MsgCode>();
        static readonly Dictionary<MsgCode, Type> TypeOf = new Dictionary<MsgCode, Type>();

        static string Norm(string s) { return s.Replace("_", "").ToLowerInvariant(); }

        public static void Build()
        {
            var byNorm = new Dictionary<string, MsgCode>();
            foreach (MsgCode c in Enum.GetValues(typeof(MsgCode)))
            {
                string n = Norm(c.ToString());
                if (!byNorm.ContainsKey(n)) byNorm[n] = c;
            }
            foreach (Type t in typeof(MsgCode).Assembly.GetTypes())
            {
                if (t.Namespace != "GameProtocol" || !t.IsClass || Attribute.GetCustomAttribute(t, typeof(ProtoBuf.ProtoContractAttribute)) == null) continue;
                MsgCode c;
                string odd;
                if (Odd.TryGetValue(t.Name, out odd)) { if (!Enum.TryParse(odd, out c)) continue; }
                else if (!byNorm.TryGetValue(Norm(t.Name), out c)) continue;
                CodeOf[t] = c;
                TypeOf[c] = t;
            }
        }

        public static bool TryCode(Type t, out MsgCode c) { return CodeOf.TryGetValue(t, out c); }
        public static Type TypeFor(MsgCode c) { Type t; TypeOf.TryGetValue(c, out t); return t; }
    }

    /// <summary>One received frame: its code, room index and body.</summary>
    public class Frame
    {
        public MsgCode Code;
        public int Room;
        public byte[] Body;

        public T Get<T>()
        {
            using (var ms = new MemoryStream(Body)) return ProtoBuf.Serializer.Deserialize<T>(ms);
        }
    }

    /// <summary>
    /// One client connection. A frame is a 4-byte big-endian length of what follows, the 4-byte
    /// MsgCode, the 4-byte room index, then the protobuf-net body.
    /// </summary>
    public class Session
    {
        static int s_next;
        public readonly int Id = ++s_next;
        public Role Role;
        public bool Queued;
        /// <summary>CPing_Req received and HearBeat_Res answers received, shown by "list".</summary>
        public int Pings, Beats;
        public string PendingUser, PendingToken;
        readonly TcpClient m_tcp;
        readonly NetworkStream m_stream;
        readonly object m_sendLock = new object();

        public Session(TcpClient tcp) { m_tcp = tcp; m_stream = tcp.GetStream(); }

        /// <summary>A session with no connection (the operator acting as a user): it keeps what it is sent.</summary>
        public Session() { Sent = new List<object>(); }
        public readonly List<object> Sent;

        /// <summary>Reads frames until the connection closes; each one goes to the handler.</summary>
        public void Run(Action<Session, Frame> handle)
        {
            try
            {
                byte[] head = new byte[4];
                while (ReadFull(head, 4))
                {
                    int len = ReadInt(head, 0);
                    if (len < 8) break;
                    byte[] rest = new byte[len];
                    if (!ReadFull(rest, len)) break;
                    var f = new Frame { Code = (MsgCode)ReadInt(rest, 0), Room = ReadInt(rest, 4), Body = new byte[len - 8] };
                    Buffer.BlockCopy(rest, 8, f.Body, 0, len - 8);
                    handle(this, f);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            Close();
        }

        bool ReadFull(byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = m_stream.Read(buf, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        static int ReadInt(byte[] b, int o) { return (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3]; }
        static void WriteInt(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }

        /// <summary>Sends a message; its code comes from its class.</summary>
        public void Send(object msg, int room = -1)
        {
            MsgCode c;
            if (!MsgMap.TryCode(msg.GetType(), out c)) { Console.WriteLine("no code for " + msg.GetType().Name); return; }
            if (Sent != null) { Sent.Add(msg); return; }
            using (var ms = new MemoryStream())
            {
                ProtoBuf.Serializer.NonGeneric.Serialize(ms, msg);
                SendRaw(c, room, ms.ToArray());
            }
        }

        /// <summary>Sends a code with an empty body (for messages the client reads nothing from).</summary>
        public void SendRaw(MsgCode c, int room, byte[] body)
        {
            if (m_stream == null) return;
            byte[] b = new byte[12 + body.Length];
            WriteInt(b, 0, 8 + body.Length);
            WriteInt(b, 4, (int)c);
            WriteInt(b, 8, room);
            Buffer.BlockCopy(body, 0, b, 12, body.Length);
            lock (m_sendLock)
            {
                try { m_stream.Write(b, 0, b.Length); }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        public bool Closed;
        public void Close()
        {
            if (Closed) return;
            Closed = true;
            try { if (m_tcp != null) m_tcp.Close(); } catch (Exception) { }
        }
    }
}
