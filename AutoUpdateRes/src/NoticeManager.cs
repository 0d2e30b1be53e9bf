/*
 * Tracks which notice URLs are known and which have been viewed. The viewed list is saved in
 * PlayerPrefs as one newline-joined string and read back by LoadViewedList. Viewed adds a URL to
 * both lists, and NotViewedCount and GetNotViewUrl compare the known list with the viewed one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公告的查看记录，保存在本地(PlayerPrefs)
/// </summary>
public class NoticeManager : Singleton<NoticeManager>
{
    private const string strViewedKey = "SY_NoticeViewed";
    private List<string> lstNoticeUrl = new List<string>();    //已知的公告
    private List<string> lstViewedUrl = new List<string>();    //看过的公告

    /// <summary>
    /// 还没看过的公告数
    /// </summary>
    public int NotViewedCount
    {
        get
        {
            int iCount = 0;
            foreach (string url in lstNoticeUrl)
            {
                if (!lstViewedUrl.Contains(url))
                {
                    iCount++;
                }
            }
            return iCount;
        }
    }

    /// <summary>
    /// 读取本地的查看记录
    /// </summary>
    public void LoadViewedList()
    {
        lstViewedUrl.Clear();
        string strSaved = PlayerPrefs.GetString(strViewedKey, string.Empty);
        // Splitting the empty default gives one empty entry, which the check below skips, so
        // nothing saved means an empty viewed list.
        foreach (string url in strSaved.Split('\n'))
        {
            if (url != string.Empty && !lstViewedUrl.Contains(url))
            {
                lstViewedUrl.Add(url);
            }
        }
    }

    /// <summary>
    /// 记下看过的公告并保存
    /// </summary>
    public void Viewed(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        // Both lists store the trimmed URL, so " a " and "a" count as one notice.
        url = url.Trim();
        if (!lstNoticeUrl.Contains(url))
        {
            lstNoticeUrl.Add(url);
        }
        // A URL already viewed returns here, so repeats cause no PlayerPrefs write.
        if (lstViewedUrl.Contains(url))
        {
            return;
        }
        lstViewedUrl.Add(url);
        // The whole viewed list is rewritten each time a new URL is added.
        PlayerPrefs.SetString(strViewedKey, string.Join("\n", lstViewedUrl.ToArray()));
    }

    /// <summary>
    /// 第一个没看过的公告，都看过时返回 null
    /// </summary>
    public string GetNotViewUrl()
    {
        foreach (string url in lstNoticeUrl)
        {
            if (!lstViewedUrl.Contains(url))
            {
                return url;
            }
        }
        return null;
    }
}
