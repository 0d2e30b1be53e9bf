/// <summary>
/// 特效预制体的预加载方式
/// </summary>
public enum EPreloadType
{
    NONE,
}
