/*
 * Tests the network layer over a real loopback TCP socket and tests the form manager. The network
 * test opens a listener, connects the NetworkManager singleton to it, and exchanges one frame each
 * way. A frame is a 4-byte length followed by the message code, the serial and a protobuf body.
 * Connection events and handler calls are checked only after OnUpdate ticks, and TickUntil pumps
 * those ticks.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GameProtocol;
using UnityEngine;
using Xunit;

public class FrameworkTests
{
    /// <summary>
    /// Loops because one Read may return fewer bytes than asked. A return of 0 means the peer
    /// closed, and the test fails.
    /// </summary>
    static byte[] ReadExactly(NetworkStream s, int n)
    {
        byte[] buf = new byte[n];
        int read = 0;
        while (read < n)
        {
            int k = s.Read(buf, read, n - read);
            Assert.True(k > 0);
            read += k;
        }
        return buf;
    }

    /// <summary>
    /// Polls for up to 5 seconds, calling OnUpdate every 10 ms. The last assert fails if the
    /// condition never held.
    /// </summary>
    static void TickUntil(System.Func<bool> done)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < 5000)
        {
            Singleton<NetworkManager>.Instance.OnUpdate();
            System.Threading.Thread.Sleep(10);
        }
        Assert.True(done());
    }

    class EventLog : NetworkManager.Listener
    {
        /// <summary>
        /// Holds only the latest event, so each wait tests the current state.
        /// </summary>
        public NetworkEvent? last;
        public void OnEvent(NetworkEvent nEvent) { last = nEvent; }
    }

    [Fact]
    public void SendGoesOutAsOneFrameAndAReplyReachesItsHandlerOnTheTick()
    {
        MsgMapping.BuildMsgMapping();
        // Port 0 lets the OS choose a free port, which is read back from LocalEndpoint.
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        EventLog log = new EventLog();
        NetworkManager net = Singleton<NetworkManager>.Instance;
        net.AddEventListener(log);
        net.Connect("127.0.0.1", port);
        using (TcpClient peer = server.AcceptTcpClient())
        {
            TickUntil(() => log.last == NetworkEvent.connected);
            NetworkStream s = peer.GetStream();

            Login_Req req = new Login_Req();
            req.userID = "13800000000";
            NetUtility.Send(req, 7);
            // The 4-byte prefix gives the length of the rest. In the rest, offset 0 holds the
            // code, offset 4 the serial (7), and the body starts at offset 8.
            byte[] rest = ReadExactly(s, Pack.ReadInt(ReadExactly(s, 4), 0));
            Assert.Equal((int)MsgCode.LOGIN_REQ, Pack.ReadInt(rest, 0));
            Assert.Equal(7, Pack.ReadInt(rest, 4));
            Login_Req got = new Pack((int)MsgCode.LOGIN_REQ, 7, rest[8..]).GetMessage<Login_Req>();
            Assert.Equal("13800000000", got.userID);

            Login_Res res = new Login_Res();
            res.code = 5;
            byte[] body;
            using (MemoryStream ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize(ms, res);
                body = ms.ToArray();
            }
            int handled = -1;
            // The handler is keyed by message name. The reply frame is built with that same name
            // and serial 0.
            net.PackHandler.Register("Login_Res", p => handled = p.GetMessage<Login_Res>().code);
            byte[] frame = new Pack("Login_Res", 0, body).ToBytes();
            s.Write(frame, 0, frame.Length);
            // The handler runs only once a tick has read the frame, so handled stays -1 until
            // then.
            TickUntil(() => handled == 5);
        }
        // Leaving the using block closes the server end, and a later tick should report
        // disconnected.
        TickUntil(() => log.last == NetworkEvent.disconnected);
        server.Stop();
    }

    [Fact]
    public void OpenFormShowsUILoginAndCloseFormHidesIt()
    {
        // Creates Anchor_Center only when none exists, so the test works alone or after others.
        if (GameObject.Find("Anchor_Center") == null)
        {
            new GameObject("Anchor_Center");
        }
        Singleton<GameSystem>.Instance.Initiate();
        UILogin login = UIFormManager.OpenForm<UILogin>();
        Assert.NotNull(login);
        Assert.True(login.IsShowed());
        Assert.Same(login, UIFormManager.GetForm<UILogin>());
        UIFormManager.CloseForm(login);
        Assert.False(login.IsShowed());
    }
}
