/// <summary>
/// 牌桌风格和五个快捷下注按钮的设置
/// </summary>
public class TableStyleMgr : Singleton<TableStyleMgr>
{
    /// <summary>
    /// eumCurPokerStyle has no initializer, so it starts at the enum's zero value, while the table
    /// style starts at blueStyle.
    /// </summary>
    public CfgDef.eumTableStyle eumCurTableStyle = CfgDef.eumTableStyle.blueStyle;    //桌面
    public CfgDef.eumPokerStyle eumCurPokerStyle;                                      //牌背

    //快捷按钮：类型(-1 为未设置，用默认)和自定义的数值
    public int iFastBtn1Type = -1;
    /// <summary>
    /// The values are set apart from the types by ChangeCustomValue, so a button can have a type
    /// while its value is still -1.
    /// </summary>
    public int iFastBtn1Value = -1;
    public int iFastBtn2Type = -1;
    public int iFastBtn2Value = -1;
    public int iFastBtn3Type = -1;
    public int iFastBtn3Value = -1;
    public int iFastBtn4Type = -1;
    public int iFastBtn4Value = -1;
    public int iFastBtn5Type = -1;
    public int iFastBtn5Value = -1;

    /// <summary>
    /// 设置第 iBtn 个按钮(1~5)的类型
    /// </summary>
    public void ChangeFastBtnValue(int iBtn, int iType)
    {
        // An iBtn outside 1 to 5 matches no case and changes nothing, with no error; for example,
        // ChangeFastBtnValue(6, 2) leaves every field as it was.
        switch (iBtn)
        {
            case 1: iFastBtn1Type = iType; break;
            case 2: iFastBtn2Type = iType; break;
            case 3: iFastBtn3Type = iType; break;
            case 4: iFastBtn4Type = iType; break;
            case 5: iFastBtn5Type = iType; break;
        }
    }

    /// <summary>
    /// 设置第 iBtn 个按钮(1~5)的自定义数值
    /// </summary>
    public void ChangeCustomValue(int iBtn, int iValue)
    {
        // As in ChangeFastBtnValue, a button number outside 1 to 5 is ignored. This method writes
        // only the Value fields, and that one writes only the Type fields.
        switch (iBtn)
        {
            case 1: iFastBtn1Value = iValue; break;
            case 2: iFastBtn2Value = iValue; break;
            case 3: iFastBtn3Value = iValue; break;
            case 4: iFastBtn4Value = iValue; break;
            case 5: iFastBtn5Value = iValue; break;
        }
    }
}
