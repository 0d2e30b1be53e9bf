/// <summary>
/// 账号列表中记录的登录方式(1 账号 2 游客 3 facebook)
/// </summary>
public enum MELVARIOLoginType
{
    MODE_GAMECENTER = 2,    //游客
    MODE_FACEBOOK = 3,
}
