/// <summary>
/// 城市选择界面的层级(ConfCity.CurLevel)
/// </summary>
public enum Show_Level
{
    Level_One = 0,
    Level_Two = 1,
}
