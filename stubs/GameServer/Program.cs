// Stands in for the game's server and its web side: starts both on 127.0.0.1 and reads operator lines.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>
        /// GameServer [gamePort] [webPort]; the ports default to GAMESERVER_PORT / GAMESERVER_WEB_PORT,
        /// then 6543 / 6544.
        /// </summary>
        public static void Main(string[] args)
        {
            World world = Start(Port(args, 0, "GAMESERVER_PORT", 6543), Port(args, 1, "GAMESERVER_WEB_PORT", 6544));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "quit") break;
                lock (world.Lock) Console.WriteLine(world.Operator(line.Trim()));
            }
            // Without stdin (started in the background) the server keeps running.
            if (line == null) Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts the game server and the web side on 127.0.0.1; they run on background threads.</summary>
        public static World Start(int port, int webPort)
        {
            MsgMap.Build();
            Config.Find();
            var world = new World { WebBase = "http://127.0.0.1:" + webPort + "/" };
            var web = new Web(world, webPort);
            web.Start();

            world.Listener = new TcpListener(IPAddress.Loopback, port);
            Listen(world);
            Console.WriteLine("game server on 127.0.0.1:" + port + ", web on http://127.0.0.1:" + webPort + "/");
            new Thread(() => HeartBeat(world)) { IsBackground = true }.Start();
            return world;
        }

        static int Port(string[] args, int i, string env, int def)
        {
            int p;
            if (args.Length > i && int.TryParse(args[i], out p)) return p;
            if (int.TryParse(Environment.GetEnvironmentVariable(env), out p)) return p;
            return def;
        }

        /// <summary>Starts taking connections (again, after the operator's "close").</summary>
        public static void Listen(World world)
        {
            TcpListener listener = world.Listener;
            listener.Start();
            new Thread(() => Accept(listener, world)) { IsBackground = true }.Start();
        }

        static void Accept(TcpListener listener, World world)
        {
            while (true)
            {
                TcpClient tcp;
                try { tcp = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }   // stopped by "close"
                tcp.NoDelay = true;
                var s = new Session(tcp);
                world.Connected(s);
                new Thread(() => { s.Run(world.Handle); world.Disconnected(s); }) { IsBackground = true }.Start();
            }
        }

        /// <summary>Every 30 seconds each signed-in client gets the heartbeat it answers.</summary>
        static void HeartBeat(World world)
        {
            while (true)
            {
                Thread.Sleep(30000);
                lock (world.Lock)
                {
                    foreach (Session s in world.Sessions)
                    {
                        if (s.Role != null) s.SendRaw(GameProtocol.MsgCode.HEAR_BEAT_REQ, -1, new byte[0]);
                    }
                }
            }
        }
    }
}
