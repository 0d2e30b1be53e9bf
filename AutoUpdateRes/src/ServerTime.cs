/*
 * Keeps a game clock aligned to the server and converts between integer second timestamps,
 * millisecond values and DateTime. SyncTime stores the server timestamp with the local Unix-second
 * reading taken at that moment, and CurServerTime adds the local seconds elapsed since then. Other
 * helpers shift timestamps by the machine's UTC offset or by a fixed 28800 seconds.
 */
using UnityEngine;
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// 游戏全局唯一的时间,所有时间都以此基准同步，注意：使用的时候尽量获取局部变量,保证一次流程内的时间统一
/// </summary>
public class ServerTime : Singleton<ServerTime>
{

    public int nLastSyncServerTime;
    public int fAppTimeAtSync;
    public int timezone;
    public void SyncTime(int nServerTime, int mtimezone)
    {
        nLastSyncServerTime = nServerTime;
        // Reads local seconds at the same moment the server value is stored, because CurServerTime
        // measures elapsed time from this pair.
        fAppTimeAtSync = CurLoaclSecond;
        timezone = mtimezone;
    }

    public int CurLoaclSecond
    {
        get
        {
            long TicksPerSecond = 10000000;
            long nlsec = DateTime.UtcNow.Ticks / TicksPerSecond - DateTime.Parse("1970-01-01 00:00:00").Ticks / TicksPerSecond;
            int nNow = (int)nlsec;
            return nNow;
        }
    }
    /// <summary>
    /// 目前所有时间都以这个为基准
    /// </summary>
    public int CurServerTime
    {
        get
        {
            // Example: synced to 1000 when local seconds were 5000; at local 5030 this returns
            // 1030.
            return nLastSyncServerTime + CurLoaclSecond - fAppTimeAtSync ;
        }
    }

    /// <summary>
    /// 获取时间戳对应的日期
    /// </summary>
    public static bool IsSameDay(int nTime1, int nTime2)
    {
        // Splits days at multiples of 86400 with no timezone shift, unlike Time32Conv.GetDay.
        int nDay1 = nTime1 / 86400;
        int nDay2 = nTime2 / 86400;
        return nDay1 == nDay2;
    }
    //32位事件戳（北京时间）
    public DateTime GetDateTimeByTime32(int time32)
    {
        long nDiff = System.DateTime.Now.Ticks - System.DateTime.UtcNow.Ticks;//时区
        nDiff /= 10000000;
        System.DateTime dt32_date = new System.DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified).AddSeconds(time32 + nDiff);
        return dt32_date;
    }

    //得到服务器经过的毫秒数（北京时间）
    public long GetNowTick(long lTime)
    {
        return (lTime - 621355968000000000) / 10000;
    }
    /// <summary>
    /// dateTime转换为TimeStamp
    /// </summary>
    public long FromDateTime(DateTime dateTime)
    {
        DateTime startDate = new DateTime(1970, 1, 1);
        return (dateTime.Ticks - startDate.Ticks) / 10000000 - 28800;
    }

    // 时间戳转北京时间
    public DateTime ConvertIntDateTime(long lTime) 
    {
        DateTime dt = DateTime.MinValue;
        dt = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1)).AddMilliseconds(lTime);
        return dt;
    }
}
