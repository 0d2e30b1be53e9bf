/*
 * Localize falls back to the caller's text when the table has no entry. Encrypt and Decrypt undo
 * each other by XORing UTF-8 bytes with a repeating key inside Base64. The byte-length pair counts
 * each char below 128 as one and any other UTF-16 char as two. SubStringByByte uses that count to
 * cut a string at a limit. The ToCurrency methods format numbers with invariant-culture separators
 * or a K/M suffix.
 */
using System;
using System.Text;
using UnityEngine;

/// <summary>
/// Text helpers: localized text by id, number formatting, byte lengths (a wide character counts
/// two) and the reversible coding of the password kept in the local account file and settings.
/// </summary>
public static class StringUtility
{
    //本地账号文件和设置中密码的编码键
    static readonly byte[] mCodeKey = Encoding.UTF8.GetBytes("PlayerAccountDate");

    //按id取当前语言的文字，没有时用给出的默认文字
    public static string Localize(int id, string strDefault)
    {
        // Only null counts as missing. An empty string from the table is returned as it is.
        string str = Singleton<BaseDataMgr>.Instance.GetLocalizeText(id);
        if (str == null)
        {
            return strDefault;
        }
        return str;
    }

    public static string Localize(int id)
    {
        return Localize(id, string.Empty);
    }

    public static string Encrypt(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }
        byte[] data = Encoding.UTF8.GetBytes(str);
        for (int i = 0; i < data.Length; i++)
        {
            // The key repeats. With its 17 bytes, data byte 17 uses key byte 0 again. XOR with the
            // same key restores the input, which Decrypt relies on.
            data[i] = (byte)(data[i] ^ mCodeKey[i % mCodeKey.Length]);
        }
        // Base64 turns the XORed bytes, which need not be valid text, into a string the settings
        // can hold.
        return Convert.ToBase64String(data);
    }

    public static string Decrypt(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }
        byte[] data;
        try
        {
            // A value that isn't Base64 is handed back unchanged, so a plain password in the
            // settings still reads back.
            data = Convert.FromBase64String(str);
        }
        catch (FormatException)
        {
            //早先的版本在设置中存的是明文密码
            return str;
        }
        for (int i = 0; i < data.Length; i++)
        {
            data[i] = (byte)(data[i] ^ mCodeKey[i % mCodeKey.Length]);
        }
        return Encoding.UTF8.GetString(data);
    }

    //有备注时显示备注名
    public static string GetPlayerRemark(int iPlayerID, string strName)
    {
        string strRemark = Singleton<FriendMgr>.Instance.GetRemarkNameByPlayerID(iPlayerID);
        if (string.IsNullOrEmpty(strRemark))
        {
            return strName;
        }
        return strRemark;
    }

    //消息时间与服务器时间相差5秒以内才播放动画
    public static bool isShowAnimtion(int iTime)
    {
        // The bounds are inclusive. Times 100 and 105 pass, while 100 and 106 do not.
        return Mathf.Abs(Singleton<ServerTime>.Instance.CurServerTime - iTime) <= 5;
    }

    //字节长度，非ASCII字符算2
    public static int LengthOfByte(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return 0;
        }
        int len = 0;
        foreach (char c in str)
        {
            // Example: "ab中" gives 1 + 1 + 2 = 4. A surrogate pair is two chars and so counts 4.
            len += c < 128 ? 1 : 2;
        }
        return len;
    }

    //按字节长度截取，bAddDot为true时截断的结尾加...
    public static string SubStringByByte(string str, int iLen, bool bAddDot)
    {
        // When the string already fits, nothing is appended, so the dots only ever mark a real
        // cut.
        if (string.IsNullOrEmpty(str) || LengthOfByte(str) <= iLen)
        {
            return str;
        }
        StringBuilder sb = new StringBuilder();
        int len = 0;
        foreach (char c in str)
        {
            len += c < 128 ? 1 : 2;
            // A wide char that would cross the limit is dropped whole. For "ab中文" with iLen 5, the
            // running total goes 1, 2, 4, then 6, which stops the loop, giving "ab中". The three
            // dots are not counted in iLen.
            if (len > iLen)
            {
                break;
            }
            sb.Append(c);
        }
        if (bAddDot)
        {
            sb.Append("...");
        }
        return sb.ToString();
    }

    //千位分隔，例如 1234567 -> 1,234,567
    public static string ToCurrency(this long num)
    {
        // N0 with the invariant culture always uses comma groups of three and no decimals,
        // whatever the device's locale.
        return num.ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string ToCurrency(this int num)
    {
        return ToCurrency((long)num);
    }

    //简写，例如 1500 -> 1.5K，2000000 -> 2M
    public static string ToCurrency_1(int num)
    {
        if (Math.Abs(num) >= 1000000)
        {
            // "0.##" rounds to at most two decimals, so 1234567 gives 1.23M. Math.Abs lets
            // negatives through: -1500 gives -1.5K. 999999 misses this branch and becomes 1000K.
            return (num / 1000000f).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "M";
        }
        if (Math.Abs(num) >= 1000)
        {
            return (num / 1000f).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + "K";
        }
        return num.ToString();
    }
}
