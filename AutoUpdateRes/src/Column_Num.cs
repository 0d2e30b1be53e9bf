/// <summary>
/// 城市列表每行的列数
/// </summary>
public enum Column_Num
{
    Current_Three = 3,
}
