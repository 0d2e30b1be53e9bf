/// <summary>
/// The running game: owns the Client and keeps the login state shared by the login and
/// account-switch code (the new account to switch to, the old one to fall back to).
/// </summary>
public class GameSystem : Singleton<GameSystem>
{
    public Client mClient = null;

    public bool isGameIng = false;          //是否已开始游戏（BeginGame之后）
    public bool bChangeAccount = false;     //是否正在切换账号

    //切换到的账号
    public int iLoginType = 0;              //1手机 2游客 3facebook
    public string strNewUserID = string.Empty;
    public string strNewPassWord = string.Empty;
    public string strNewArea = string.Empty;

    //切换前的账号
    public int iOldLoginType = 0;
    public string strOldUserID = string.Empty;
    public string strOldPassWord = string.Empty;
    public string strOldArea = string.Empty;

    public override bool Initiate()
    {
        if (mClient == null)
        {
            mClient = new Client();
        }
        Ready = true;
        return true;
    }
}
