/// <summary>
/// 翻前加注率(PFR)分类，由 UIAnalysisStyle.AnalysisPFR 得出
/// </summary>
public enum ANALYSIS_PFR_TYPE
{
    TAG,
    TW,
    LAG,
    LW,
}
