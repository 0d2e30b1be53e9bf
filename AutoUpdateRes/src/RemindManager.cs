/// <summary>
/// 红点提示
/// </summary>
public class RemindManager : Singleton<RemindManager>
{
    /// <summary>
    /// 刷新各个打开界面上的红点
    /// </summary>
    public void RefreshAll()
    {
        UILobby lobby = UIFormManager.GetForm<UILobby>();
        // Only the lobby's news marker is refreshed, and only when the lobby form exists and is
        // showing.
        if (lobby != null && lobby.IsShowed())
        {
            lobby.UpdateMineNews();
        }
    }
}
