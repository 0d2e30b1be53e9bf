using UnityEngine;

/// <summary>
/// Platform paths.
/// </summary>
public static class UnityPlatformUtils
{
    //可写目录，以/结尾
    public static string GetPersistPath()
    {
        return Application.persistentDataPath + "/";
    }
}
