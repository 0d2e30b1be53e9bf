using AutoUpdateRes;

/// <summary>
/// Resource check: registers the resources the client ships (the two config bundles) with
/// ResLoaderMgr and reports whether an update is needed. There is no update server, so the
/// shipped resources are current.
/// </summary>
public static class AssetUpdate
{
    public delegate void CheckCallback(bool bUpdate);

    public static long lLastResCheckTime = 0;

    static readonly string[] strLocalRes = { "Config/Config_Txt", "Config/Config_Csv" };

    public static void CheckResUpdate(CheckCallback callback)
    {
        ResLoaderMgr loader = SingletonBehaviour<ResLoaderMgr>.Instance;
        foreach (string res in strLocalRes)
        {
            if (!loader.Exists(res))
            {
                loader.AddItem(new DownLoadRes(res, int.Parse(TagDef.BundleVersionCode)));
            }
        }
        lLastResCheckTime = System.DateTime.Now.Ticks;

        if (callback != null)
        {
            callback(false);
        }
    }
}
