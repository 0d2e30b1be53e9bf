/// <summary>
/// 语言(LoginMgr.LanguageID：1 中文，2 英文)
/// </summary>
public enum LanguageType
{
    JP = 3,
}
