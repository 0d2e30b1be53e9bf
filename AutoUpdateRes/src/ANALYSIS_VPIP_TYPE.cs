/// <summary>
/// 入池率(VPIP)分类，由 UIAnalysisStyle.AnalysisVPIP 得出
/// </summary>
public enum ANALYSIS_VPIP_TYPE
{
    NONE,
    VERY_TIGHT,
    TIGHT,
    LOOSE,
    VERY_LOSSE,
}
