/*
 * Maps each character to an initial. ASCII characters pass through unchanged; other characters are
 * encoded as GB2312 and their two bytes are looked up in the letter ranges of AreaCode. A
 * character with no match is kept as it is.
 */
using System.Text;

/// <summary>
/// 汉字转拼音首字母(按 GB2312 一级汉字的拼音分区)，其他字符原样保留
/// </summary>
public static class Chinese2Spell
{
    //每个字母在 GB2312 中的起始区位码，I U V 没有汉字
    private static readonly int[] AreaCode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481, 55290 };
    private static Encoding mGB2312 = null;

    public static string Convert(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }
        if (mGB2312 == null)
        {
            // The code-page provider is registered and the encoding fetched only once, on the
            // first non-empty call.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            mGB2312 = Encoding.GetEncoding("gb2312");
        }
        StringBuilder sb = new StringBuilder();
        foreach (char c in str)
        {
            if (c < 128)
            {
                sb.Append(c);
                continue;
            }
            byte[] bytes = mGB2312.GetBytes(c.ToString());
            char letter = c;
            if (bytes.Length == 2)
            {
                int code = bytes[0] * 256 + bytes[1];
                // Letter i covers codes from AreaCode[i] up to but not including AreaCode[i+1], so
                // 26 letters need 27 entries, and equal neighbours leave a letter with an empty
                // range.
                for (int i = 0; i < 26; i++)
                {
                    if (code >= AreaCode[i] && code < AreaCode[i + 1])
                    {
                        letter = (char)('A' + i);
                        break;
                    }
                }
            }
            sb.Append(letter);
        }
        return sb.ToString();
    }
}
