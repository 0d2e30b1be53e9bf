/*
 * Keeps a disk cache of portrait PNGs for players and clubs, plus an in-memory texture table keyed
 * by integer id. GetPortrait finds or creates a record by type and resource id, decides whether
 * the file must be fetched, and starts an asynchronous HTTP GET. RespCallback runs off the main
 * thread, reads the body and queues it. OnUpdate drains that queue on the main thread, where
 * OnAcceptPortraitData writes the file, marks the record present and notifies listeners. Records
 * are loaded from a text file in Initiate and written back in Shutdown and whenever GetPortrait
 * changes one. Listener, upload and portrait calls do nothing until Initiate has set Ready.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using UnityEngine;
using GameProtocol;
using System.Runtime.InteropServices;

public class PortraitManager : Singleton<PortraitManager>
{
    #region 相关变量类
    // 头像信息条目
    class PortraitItem
    {
        public PortraitType Type;
        public int ResourceId;
        /// <summary>
        /// True once the PNG for ResourceId has been found on disk or written after a download.
        /// </summary>
        public bool Exist;
        /// <summary>
        /// Server time of the last download attempt; 0 for a new or reloaded record.
        /// </summary>
        public int RequestTime;
        /// <summary>
        /// Download attempts for the current ResourceId; GetPortrait stops requesting after 3.
        /// </summary>
        public int DownLoadTimes;
    }

    /// <summary>
    /// Carries one download from HttpDownLoadIcon through RespCallback to OnUpdate: the request,
    /// the id, the save path fixed at request time, and the body once read.
    /// </summary>
    public class PortraitResource
    {
        public HttpWebRequest myRequest;
        public int resourceId;
        public string strSaveFilePath;
        public byte[] data;
    }

    #endregion

    #region 变量

    /// <summary>
    /// GetPortrait overwrites this from TagDef before each request, so a value set through
    /// SetHttpDownLoadPath is replaced at that point.
    /// </summary>
    string strHttpDownLoadPath;

    // 调用接口设置的变量
    // 上传头像信息
    PortraitManager.UploadCallback mUploadCallback = null;
    /// <summary>
    /// Together with mUploadCallback this holds a single pending upload, so a second UploadPortrait
    /// before the reply replaces the first callback and type.
    /// </summary>
    PortraitType mUploadType = PortraitType.None;

    #endregion

    /// <summary>
    /// Texture cache keyed by resource id; UIPortraitComponent also stores its default textures
    /// here under 100 and 101.
    /// </summary>
    public Dictionary<int, Texture> TextureList = new Dictionary<int, Texture>();

    #region 变量

    // 数据文件名称
    string DataFileName = "Portrait.dat";

    // 重新请求下载头像间隔
    int ReRequestTime = 300;

    // 侦听集合
    List<PortraitManager.Listener> ListenerSet = new List<PortraitManager.Listener>();

    // 头像数据表
    Hashtable PortraitDataSet = new Hashtable();

    // 正在下载数据记录表
    Hashtable DownloadDataset = new Hashtable();

    // 下载完成、等主线程处理的头像数据
    Queue<PortraitResource> AcceptQueue = new Queue<PortraitResource>();

    #endregion

    #region 初始化方法
    // 初始化
    public override bool Initiate()
    {
        // Repeated calls return at once, so directories and records are set up only once per Ready
        // cycle.
        if (Ready) return true;
        Ready = true;

        // 检测根目录
        string RootPath = GetRootPath(); if (!Directory.Exists(RootPath)) Directory.CreateDirectory(RootPath);
        // Both folders must exist before any file is read or written under them.
        if (!Directory.Exists(GetPictureRootPath())) Directory.CreateDirectory(GetPictureRootPath());

        // 加载头像数据
        LoadDataFromFile();

        return true;
    }

    // 关闭
    public override bool Shutdown()
    {
        if (!Ready) return true;
        Ready = false;

        // Persists the records so they can be rebuilt on the next Initiate; SaveDataToFile skips
        // this when there are none.
        SaveDataToFile();

        return true;
    }
    #endregion

    #region 公共接口方法

    public void SetHttpDownLoadPath(string path)
    {
        strHttpDownLoadPath = path;
    }

    // 侦听管理
    public void AddListener(PortraitManager.Listener Target)
    {
        if (!Ready || Target == null) return;
        // Duplicates are not filtered, so a listener added twice is notified twice.
        ListenerSet.Add(Target);
    }
    public void RemoveListener(PortraitManager.Listener Target)
    {
        if (!Ready || Target == null) return;
        ListenerSet.Remove(Target);
    }

    // 头像纹理获取
    public Dictionary<int, Texture> GetTextureList()
    {
        if(TextureList != null)
            return TextureList;
        return null;
    }

    public Texture GetTexture(int key)
    {
        Texture tex = null;
        if (TextureList.ContainsKey(key))
        {
            tex = TextureList[key];
        }
        return tex;
    }

    public void DelTexture(int key)
    {
        if (TextureList.ContainsKey(key))
        {
            TextureList.Remove(key);
        }
    }

    public void SetTexture(int key,Texture tex)
    {
        if (TextureList.ContainsKey(key))
        {
            TextureList[key] = tex;
        }
        else
        {
            TextureList.Add(key, tex);
        }
    }

    /// <summary>
    /// Reads the whole file into one array; any exception, such as a missing file, is logged and
    /// yields null.
    /// </summary>
    public byte[] GetPortraitData(string Path)
    {
        try
        {
            FileStream Target = new FileStream(Path, FileMode.Open, FileAccess.Read);
            Target.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[Target.Length];
            Target.Read(bytes, 0, (int)Target.Length);

            Target.Close();
            Target.Dispose();
            Target = null;

            return bytes;
        }
        catch (System.Exception e)
        {
            Debug.Log(e);
            Debug.Log("读取图片文件出错！");
        }
        return null;
    }

    // 上传头像信息
    public bool UploadPortrait(PortraitType Type, int OwnerId, byte[] Data, UploadCallback Callback)
    {
        // A null callback is refused because OnUploadPortraitData reports the result only through
        // it.
        if (!Ready || Data == null || Callback == null) return false;
        byte[] bytes = Data;

        // 记住相关上传数据
        mUploadType = Type;
        mUploadCallback = Callback;

        GameProtocol.UploadingIcon_Req request = new UploadingIcon_Req();

        request.key = OwnerId;
        request.icon = bytes;
        // icon_type is 1 for Player and 2 for every other type, Club included.
        request.icon_type = Type == PortraitType.Player ? 1 : 2;
        NetUtility.Send<GameProtocol.UploadingIcon_Req>(request);

        Debug.Log("所上传图片大小： " + bytes.Length);

        return true;
    }

    /// <summary>
    /// Returns the local PNG path, or an empty string when none can be used yet. Example: Player
    /// with id 57 gives key "Player57" and a path ending in Player_57.png; a new record is saved,
    /// and because its RequestTime is 0 a download starts once server time passes 300, while the
    /// path is returned before the file exists.
    /// </summary>
    public string GetPortrait(PortraitType Type, int ResourceId = 0)
    {
        if (!Ready) return string.Empty;
        string Key = Type.ToString() + ResourceId.ToString();
        PortraitItem Target = (PortraitItem)PortraitDataSet[Key];
        if (Target == null && ResourceId <= 0)
        {
            // 未知的头像
            return string.Empty;
        }

        if (Target != null && ResourceId <= 0)
        {
            // 获取默认头像
            ResourceId = Target.ResourceId;
        }
        
        string FullPath = GetPortraitFullPath(Type, ResourceId);

        // Id 1 is never downloaded (HttpDownLoadIcon refuses ids of 1 or less), so its path is
        // returned without touching any record.
        if (ResourceId == 1)
        {
            //使用默认头像
            return FullPath;
        }

        bool Changed = false;
        if (Target == null)
        {
            // 存储头像信息
            Target = new PortraitItem();
            Target.Type = Type;
            Target.ResourceId = ResourceId;
            Target.RequestTime = 0;
            Target.DownLoadTimes = 0;
            Target.Exist = false;
            PortraitDataSet.Add(Key, Target);

            Changed = true;
        }
        else if (ResourceId > 0 && ResourceId != Target.ResourceId)
        {
            // 头像发生了变化
            if (Target.ResourceId > 0)
            {
                //如果已经下载了旧图片，则删除
                string filePath = GetPortraitFullPath(Type, Target.ResourceId);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }

            // Dropping the old id's pending entry makes a late response for it be ignored in
            // OnAcceptPortraitData.
            DownloadDataset.Remove(Target.ResourceId);

            Target.ResourceId = ResourceId;
            // Exist is rechecked for the new id and both counters restart, so the new id gets its
            // own three attempts.
            Target.Exist = File.Exists(FullPath); Target.RequestTime = 0; Target.DownLoadTimes = 0;

            Changed = true;
        }

        if (Changed) SaveDataToFile();

        // Not on disk and either requested less than ReRequestTime ago or already tried 3 times:
        // return empty so the caller falls back to a default. Example: RequestTime 1000 and server
        // time 1200 give 1300 > 1200, so there is no new request until server time passes 1300.
        if ((!Target.Exist && Target.RequestTime + ReRequestTime > ServerTime.Instance.CurServerTime) ||
            (!Target.Exist && Target.DownLoadTimes >= 3))
        {
            return string.Empty;
        }
        else if (!Target.Exist && Target.RequestTime + ReRequestTime < ServerTime.Instance.CurServerTime)
        {

            // Time and count are recorded before sending, so retries are throttled even if no
            // response arrives; DownloadDataset maps the id back to this record's key.
            Target.RequestTime = ServerTime.Instance.CurServerTime;
            Target.DownLoadTimes++;
            DownloadDataset[ResourceId] = Key;

            strHttpDownLoadPath = TagDef.GetDownLoadPortraitUrl();

            HttpDownLoadIcon(strHttpDownLoadPath, Type, ResourceId);
        }

        return FullPath;
    }

    public void HttpDownLoadIcon(string url, PortraitType Type, int ResourceId)
    {
        // An empty base URL, the None type or an id of 1 or less starts no request.
        if(string.IsNullOrEmpty(url)   || 
            Type == PortraitType.None  || 
            ResourceId <= 1
            )
            return;

        //设置下载头像的url

        string strpath = Type == PortraitType.Club ? "club" : "role";

        // Example: base B, Club and 42 give B/club/club_42.png; any other type with 42 gives
        // B/role/role_42.png.
        string theUrl = string.Format("{0}/{1}/{1}_{2}.png",url,strpath,ResourceId);

        HttpWebRequest myrequest = (HttpWebRequest)WebRequest.Create(theUrl);
        myrequest.Method = "GET";

        PortraitResource ldata = new PortraitResource();
        ldata.myRequest = myrequest;
        ldata.resourceId = ResourceId;
        ldata.strSaveFilePath = GetPortraitFullPath(Type, ResourceId);

        // The response is read on a thread-pool thread; OnUpdate passes its data on from the main thread.
        myrequest.BeginGetResponse(RespCallback, ldata);

        return;
    }

    /// <summary>
    /// Runs on a thread-pool thread, so it only fills data and enqueues under the AcceptQueue lock.
    /// A WebException, which HttpWebRequest raises for failed requests and error statuses, ends
    /// this download with nothing queued; another attempt depends on the timing in GetPortrait.
    /// </summary>
    private void RespCallback(IAsyncResult result)
    {
        PortraitResource resoure = (PortraitResource)result.AsyncState;
        HttpWebRequest request = null;
        HttpWebResponse response = null;
        Stream rs = null;
        try
        {
            request = resoure.myRequest;
            response = (HttpWebResponse)request.EndGetResponse(result);
            rs = response.GetResponseStream();
            MemoryStream m = null;

            // The body is read in chunks until the stream ends, so the whole body is collected
            // before it is handed on.
            byte[] buffer = new byte[4096];
            int actuallyRead = 0;
            m = new MemoryStream();
            do
            {
                actuallyRead = rs.Read(buffer, 0, buffer.Length);
                m.Write(buffer, 0, actuallyRead);
            } while (actuallyRead > 0);

            resoure.data = m.ToArray();

            // Pairs with the lock in OnUpdate, since Queue<T> is not thread-safe.
            lock (AcceptQueue)
            {
                AcceptQueue.Enqueue(resoure);
            }
        }
        catch (WebException)
        {
        }
        finally
        {
            // Stream and response are closed whether or not the read succeeded, and Abort then
            // releases the request.
            if (rs != null)
            {
                rs.Close();
            }
            if (response != null)
            {
                response.Close();
            }
            if (request != null)
            {
                request.Abort();
            }
            if (resoure != null)
            {
                resoure = null;
            }
        }
    }

    // 每帧在主线程处理下载完成的头像
    public void OnUpdate()
    {
        // The lock is held while each item is processed, so a callback that finishes meanwhile
        // waits until the queue is drained.
        lock (AcceptQueue)
        {
            while (AcceptQueue.Count > 0)
            {
                PortraitResource resoure = AcceptQueue.Dequeue();
                OnAcceptPortraitData(resoure.resourceId, resoure.strSaveFilePath, resoure.data);
            }
        }
    }

    // 接收到头像数据加载输出
    public void OnAcceptPortraitData(int ResourceId, string strPath, byte[] Data)
    {        
        if (!Ready || ResourceId <= 0 || Data == null) return;
        byte[] bytes = Data;
        // Data for an id without a DownloadDataset entry, whether already handled or superseded by
        // a portrait change, is dropped; removing the entry right away makes a duplicate result
        // for the same id be ignored.
        string Key = DownloadDataset[ResourceId] as string;
        if (Key == null || Key.Length == 0) return;
        DownloadDataset.Remove(ResourceId);

        PortraitItem Target = PortraitDataSet[Key] as PortraitItem;
        if (Target == null) return;

        string destFileName = strPath;
        
        //创建目的地文件
        FileStream fs = File.Create(destFileName);

        // File.Create overwrites any existing file at this path.
        fs.Write(bytes, 0, bytes.Length);
        fs.Flush();
        fs.Close();

        if (File.Exists(destFileName))
        {
            Target.Exist = true;
        }

        // Listeners receive the requested id, which UIPortraitComponent compares with the id it is
        // showing.
        NoticeListener(Target.Type, ResourceId);
    }

    // 接收到头像上传输出，OwnerId是头像拥有者(角色/公会)的Id号
    public void OnUploadPortraitData(int OwnerId, int ResourceId)
    {
        // The callback is cleared after one use, so each UploadPortrait gets at most one reply
        // call.
        if (!Ready) return;

        // 调用回调接口
        if (mUploadCallback != null) mUploadCallback(mUploadType, OwnerId, ResourceId);
        mUploadCallback = null;
        mUploadType = PortraitType.None;
    }




    #endregion

    #region 内部方法

    // 通知侦听者
    void NoticeListener(PortraitType Type, int ResourceId)
    {
        if (!Ready || Type == PortraitType.None || ListenerSet.Count <= 0) return;

        // Listeners are called from a copy, last added first, so one that removes itself inside
        // OnChangedPortrait does not disturb the loop.
        Listener[] Targets = ListenerSet.ToArray();
        for (int i = Targets.Length - 1; i >= 0; i--)
        {
            Targets[i].OnChangedPortrait(Type, ResourceId);
        }
    }

    // 从文件中加载数据
    void LoadDataFromFile()
    {
        string FilePath = GetRootPath() + DataFileName;
        if (!File.Exists(FilePath)) return;

        // 清除数据
        PortraitDataSet.Clear();

        // 从文件中加载用户数据
        string content = File.ReadAllText(FilePath, Encoding.UTF8);
        StringReader reader = new StringReader(content);
        String Line = reader.ReadLine();
        // Reading stops at the first empty line, even if more records follow.
        while (Line != null && Line.Length > 0)
        {
            // Each line is "Type,ResourceId" as SaveDataToFile writes it, and the key is the two
            // parts joined, so "Club,42" gives "Club42". Lines without exactly two non-empty parts
            // are skipped; an unknown type name or a non-numeric id throws from Enum.Parse or
            // int.Parse.
            string[] Param = Line.Split(',');
            if (Param != null && Param.Length == 2 && Param[0].Length > 0 && Param[1].Length > 0)
            {
                PortraitItem Target = new PortraitItem();
                Target.Type = (PortraitType)Enum.Parse(typeof(PortraitType), Param[0]);
                Target.ResourceId = int.Parse(Param[1]);
                Target.RequestTime = 0;

                // Exist comes from the disk, so a cache file deleted since the last run is
                // downloaded again.
                Target.Exist = File.Exists(GetPortraitFullPath(Target.Type, Target.ResourceId));

                PortraitDataSet.Add(Param[0] + Param[1], Target);
            }
            Line = reader.ReadLine();
        }
        reader.Close();
    }

    // 保存数据到文件中
    void SaveDataToFile()
    {
        // With no records the existing file is left as it is rather than emptied.
        if (PortraitDataSet.Count == 0) return;
        string FilePath = GetRootPath() + DataFileName;

        StringWriter writer = new StringWriter();
        foreach (DictionaryEntry Item in PortraitDataSet)
        {
            PortraitItem Target = Item.Value as PortraitItem;
            // Only type and id are saved; Exist and both counters are rebuilt on load.
            writer.WriteLine("{0},{1}", Target.Type.ToString(), Target.ResourceId);
        }

        File.WriteAllText(FilePath, writer.ToString());

        writer.Close();
    }

    #endregion

    #region 其它方法
    // 获取相关目录
    public string GetRootPath()
    {
        return UnityPlatformUtils.GetPersistPath() + "/Portrait/";
    }

    public string GetPictureRootPath()
    {
        return UnityPlatformUtils.GetPersistPath() + "/Picture/";
    }

    // 获取默认头像的路径
    public string GetDefaultPortraitPath(PortraitType Type)
    {
        // A Resources path, used with Resources.Load rather than as a file on disk.
        return string.Format("Texture/Portrait/Default_{0}", Type.ToString());
    }

    // 获取指定头像完整路径
    public string GetPortraitFullPath(PortraitType Type, int ResourceId)
    {
        // Example: Player and 57 give the root followed by /Player_57.png; GetPortrait,
        // LoadDataFromFile and the download save path all use this, so they agree on file names.
        return string.Format("{0}/{1}_{2}.png", GetRootPath(), Type.ToString(), ResourceId.ToString());
    }

    public string GetPictureFullPath(int ResourceId)
    {
        return string.Format("{0}/{1}.png", GetPictureRootPath(), ResourceId.ToString());
    }
    #endregion

    #region 接口定义
    // 侦听接口
    public  interface Listener
    {
        // 获取头像当前状态后，通知监听者
        void OnChangedPortrait(PortraitType Type, int ResourceId);
    }

    /// <summary>
    /// Receives the type saved by UploadPortrait and the owner and resource ids passed to
    /// OnUploadPortraitData.
    /// </summary>
    public delegate void UploadCallback(PortraitType Type, int OwnerId, int ResourceId);

    #endregion
}
