/// <summary>
/// 激进度(AF)分类，由 UIAnalysisStyle.AnalysisAF 得出
/// </summary>
public enum ANALYSIS_AF_TYPE
{
    WEAK,
    NORMAL,
    AGGRESSIVE,
}
