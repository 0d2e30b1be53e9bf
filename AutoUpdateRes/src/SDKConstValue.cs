/// <summary>
/// Keys and result codes of the platform plug-in's JSON replies: z_rs is the key of the result,
/// the others are its values.
/// </summary>
public static class SDKConstValue
{
    /// <summary>
    /// Replies carry the code as a string under this key, so compare against these values as
    /// strings, not as numbers.
    /// </summary>
    public static string z_rs = "rs";

    /// <summary>
    /// Zero means success. Every failure code is negative, from -40001 to -40017.
    /// </summary>
    public static string z_succ = "0";
    public static string z_login_with_no_persion = "-40001";    //账号不存在
    public static string z_login_with_error_pwd = "-40002";     //密码错误
    public static string z_login_info_faild = "-40003";         //登陆失败
    public static string z_conferred_login = "-40004";          //账号被封
    public static string z_message_close = "-40005";            //地区未开放
    public static string z_register_over_count = "-40006";      //注册次数达到上限
    public static string z_visitor_create_faild = "-40007";     //游客创建失败
    public static string z_visitor_login_faild = "-40008";      //游客登陆失败
    public static string z_visitor_bind_by_other = "-40009";    //游客已绑定手机
    public static string z_mobile_use_error = "-40010";         //手机号已被使用
    public static string z_number_prohibit_use = "-40011";      //号码禁止使用
    public static string z_create_vaildnum_faild = "-40012";    //验证码生成失败
    public static string z_send_valid_just_go = "-40013";       //验证码刚发送过
    public static string z_error_vaildnum = "-40014";           //验证码错误
    public static string z_vaildnum_over_time = "-40015";       //验证码过期
    public static string z_bind_faild = "-40016";               //绑定失败
    public static string z_bind_by_other = "-40017";            //已被其他账号绑定
}
