/// <summary>
/// 分享内容的种类
/// </summary>
public enum SHARE_TYPE
{
    ST_PIC,     //图片
}
