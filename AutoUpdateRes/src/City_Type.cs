/// <summary>
/// 城市表(cfg_city)中每行的类型 m_Type。第一级：1 热门，2 其他；第二级：0 所属区域(按字母)，1 热门城市，2 热门省份
/// </summary>
public enum City_Type
{
    Type_Alphabet = 0,  //字母
    Type_Hot = 1,       //热门
    Type_City = 1,      //热门城市
    Type_Province = 2,  //省份(第一级为其他)
}
