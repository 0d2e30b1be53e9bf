/// <summary>
/// 敏感词检查，词表来自 ConfWordFilter
/// </summary>
public class WordFilterMgr : Singleton<WordFilterMgr>
{
    /// <summary>
    /// 含有敏感词时返回 true。bToLower 为 true 时先转成小写再比较(词表按小写匹配)
    /// </summary>
    public bool IsFilted(string str, bool bToLower = false)
    {
        if (string.IsNullOrEmpty(str))
        {
            return false;
        }
        if (bToLower)
        {
            str = str.ToLower();
        }
        return Singleton<ConfWordFilter>.Instance.IsFilted(str);
    }
}
