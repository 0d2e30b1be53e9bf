/*
 * Static helpers that read the day and hour from second timestamps shifted by 8 hours.
 */
using UnityEngine;

/// <summary>
/// 时间戳获取工具类
/// </summary>
public class Time32Conv {

    public static bool IsSameDay(int nTime1, int nTime2)
    {
        int nDay1 = GetDay(nTime1);
        int nDay2 = GetDay(nTime2);
        return nDay1 == nDay2;

    }


    // 获取当前的天数值
    public static int GetDay(int nTime)
    {
        // Example: 57600 plus 28800 is 86400, which gives day 1.
        return (nTime + 8 * 3600) / (24 * 3600);
    }

    // 获取24小时
    public static int GetHourInDay(int nTime)
    {
        int nDate = nTime / 3600 + 8;
        return nDate % 24;
    }


}
