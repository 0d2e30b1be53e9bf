/// <summary>
/// 城市表(cfg_city)中每行的类型 m_Type
/// </summary>
public enum City_Type
{
    Type_Alphabet = 1,  //字母
    Type_Hot = 2,       //热门
    Type_City = 3,      //城市
    Type_Province = 4,  //省份
}
