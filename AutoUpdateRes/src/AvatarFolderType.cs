/// <summary>
/// 玩家本地数据的子目录，名字即目录名(AvatarUtility.GetRootPath)
/// </summary>
public enum AvatarFolderType
{
    Root,
    Setting,
    Club,
    Poker,
}
