/// <summary>
/// 验证码的用途
/// </summary>
public enum VailNumType
{
    REGISTER,           //注册
    CHANGEPASS,         //修改密码
    ACCOUNTBINDING,     //绑定账号
}
