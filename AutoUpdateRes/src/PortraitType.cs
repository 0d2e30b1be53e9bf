/// <summary>
/// 头像的种类
/// </summary>
public enum PortraitType
{
    None,
    Player,
    Club,
}
