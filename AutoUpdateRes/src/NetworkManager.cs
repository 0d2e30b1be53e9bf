/*
 * Connects over TCP on a background thread, then reads length-prefixed frames on that same thread.
 * Connection events and decoded Packs go into one queue guarded by mLock. OnUpdate, called each
 * frame on the main thread, empties that queue in order, sending events to the listeners and Packs
 * to PackHandler. Each thread compares its own TcpClient with mTcp, so a replaced or closed
 * connection neither queues Packs nor reports a loss.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

/// <summary>
/// TCP connection to the game server. Connecting and receiving run on their own threads; the
/// connection events and the received Packs are queued and handed out in order on the main thread
/// by OnUpdate (events to the listeners, Packs to PackHandler).
/// </summary>
public class NetworkManager : Singleton<NetworkManager>
{
    public interface Listener
    {
        void OnEvent(NetworkEvent nEvent);
    }

    public NetworkAction CurrentAction = NetworkAction.none;
    public MsgHandler PackHandler = new MsgHandler();

    private List<Listener> lstListeners = new List<Listener>();
    /// <summary>
    /// One queue for both kinds keeps events and Packs in arrival order, e.g. connected before the
    /// first Pack and disconnected after the last.
    /// </summary>
    private Queue<object> mRecvQueue = new Queue<object>();     //NetworkEvent或Pack
    private object mLock = new object();
    private TcpClient mTcp = null;
    private NetworkStream mStream = null;

    public void AddEventListener(Listener lsn)
    {
        if (lsn != null && !lstListeners.Contains(lsn))
        {
            lstListeners.Add(lsn);
        }
    }

    public void Connect(string strIP, int iPort)
    {
        // Closing the old connection without an event leaves its receive thread to find mTcp
        // changed and stop quietly.
        Disconnect(false);
        Thread thread = new Thread(() => ConnectThread(strIP, iPort));
        // A background thread does not keep the process alive while a connect or read is blocked.
        thread.IsBackground = true;
        thread.Start();
    }

    // bNotify: the listeners get a disconnected event for this disconnect too.
    public void Disconnect(bool bNotify)
    {
        lock (mLock)
        {
            if (mTcp != null)
            {
                mTcp.Close();
                mTcp = null;
                mStream = null;
            }
            // Packs of the closed connection are dropped.
            mRecvQueue.Clear();
            if (bNotify)
            {
                mRecvQueue.Enqueue(NetworkEvent.disconnected);
            }
        }
    }

    public bool IsConnected()
    {
        lock (mLock)
        {
            return mTcp != null && mTcp.Connected;
        }
    }

    public void SendPack(Pack pack)
    {
        // The frame is built outside the lock, while the write happens under it, so frames from
        // different callers never interleave on the stream.
        byte[] frame = pack.ToBytes();
        lock (mLock)
        {
            if (mStream == null)
            {
                Debug.LogWarning("NetworkManager: not connected, " + pack.Name + " not sent");
                return;
            }
            try
            {
                mStream.Write(frame, 0, frame.Length);
            }
            catch (IOException e)
            {
                // The receive thread sees the broken connection and reports it.
                Debug.LogWarning("NetworkManager: send " + pack.Name + " failed: " + e.Message);
            }
        }
    }

    //主线程每帧调用
    public void OnUpdate()
    {
        while (true)
        {
            object item = null;
            lock (mLock)
            {
                if (mRecvQueue.Count == 0)
                {
                    break;
                }
                item = mRecvQueue.Dequeue();
            }

            if (item is NetworkEvent)
            {
                NetworkEvent nEvent = (NetworkEvent)item;
                // Iterating over a copy lets a listener add listeners while it handles an event.
                foreach (Listener lsn in lstListeners.ToArray())
                {
                    lsn.OnEvent(nEvent);
                }
            }
            else
            {
                // Handlers run outside the lock, so the receive thread can keep queuing while they
                // work.
                PackHandler.Dispatch((Pack)item);
            }
        }
    }

    void ConnectThread(string strIP, int iPort)
    {
        TcpClient tcp = new TcpClient();
        try
        {
            // Blocks this thread until the server accepts or the attempt throws a SocketException,
            // which becomes a connectFail event.
            tcp.Connect(strIP, iPort);
        }
        catch (SocketException)
        {
            tcp.Close();
            lock (mLock)
            {
                mRecvQueue.Enqueue(NetworkEvent.connectFail);
            }
            return;
        }

        NetworkStream stream = tcp.GetStream();
        lock (mLock)
        {
            // Setting mTcp and queuing connected in one locked step makes connected come before
            // any Pack of this connection.
            mTcp = tcp;
            mStream = stream;
            mRecvQueue.Enqueue(NetworkEvent.connected);
        }
        RecvLoop(tcp, stream);
    }

    void RecvLoop(TcpClient tcp, NetworkStream stream)
    {
        byte[] head = new byte[4];
        try
        {
            while (true)
            {
                if (!ReadAll(stream, head, 4))
                {
                    break;
                }
                // The length counts MsgCode, room index and body, matching Pack.ToBytes, e.g. 108
                // for a 100-byte body.
                int len = Pack.ReadInt(head, 0);
                byte[] data = new byte[len];
                if (!ReadAll(stream, data, len))
                {
                    break;
                }
                Pack pack = Pack.FromBytes(data);
                lock (mLock)
                {
                    // A Disconnect or a new Connect has replaced this connection, so its Packs are
                    // dropped and the loss is not reported.
                    if (mTcp != tcp)
                    {
                        return;
                    }
                    mRecvQueue.Enqueue(pack);
                }
            }
        }
        catch (IOException)
        {
        }
        catch (System.ObjectDisposedException)
        {
        }

        // Only a connection that was not closed by Disconnect reports the loss.
        lock (mLock)
        {
            if (mTcp == tcp)
            {
                mTcp.Close();
                mTcp = null;
                mStream = null;
                mRecvQueue.Enqueue(NetworkEvent.disconnected);
            }
        }
    }

    static bool ReadAll(NetworkStream stream, byte[] buf, int len)
    {
        int read = 0;
        while (read < len)
        {
            int n = stream.Read(buf, read, len - read);
            // Read returns 0 once the server closes the stream, which ends the loop and is
            // reported as a lost connection.
            if (n <= 0)
            {
                return false;
            }
            read += n;
        }
        return true;
    }
}
