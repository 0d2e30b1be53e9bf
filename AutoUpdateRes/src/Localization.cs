/// <summary>
/// Ids of localized texts (LocalizeText), named after their numbers, for StringUtility.Localize.
/// </summary>
public class Localization
{
    public static class STR_ID
    {
        public const int TP_ID_10000137 = 10000137;     //德州扑克
        public const int TP_ID_10000138 = 10000138;     //奥马哈
        public const int TP_ID_10000139 = 10000139;     //底池限注
        public const int TP_ID_10000225 = 10000225;     //人
        public const int TP_ID_10000229 = 10000229;     //解散
        public const int TP_ID_10000283 = 10000283;     //报名
    }
}
