/// <summary>
/// Kind of a LogMgr line.
/// </summary>
public enum LogInfoType
{
    NORMAL = 1,
    WARNING = 2,
    EXCEP = 4,
}
