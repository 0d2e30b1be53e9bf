using UnityEngine;

/// <summary>
/// Client log: every line goes to the Unity log with its flag.
/// </summary>
public static class LogMgr
{
    public enum LOG_FLAG
    {
        LOG_TYPE_NORMAL = 1,
    }

    public static void Log(LOG_FLAG flag, string strMsg)
    {
        Log((uint)flag, strMsg);
    }

    public static void Log(LogInfoType type, string strMsg)
    {
        Log((uint)type, strMsg);
    }

    public static void Log(uint flag, string strMsg)
    {
        Debug.Log("[" + flag + "] " + strMsg);
    }
}
