using System;

public class DORSALIO_Clipboard
{
    public static void CopyToClipboard(String content)
    {
#if UNITY_ANDROID
        NativeTools.GetTools().CopyTextToClipboard(content);
#elif UNITY_IPHONE
        NativeTools.GetTools().CopyTextToClipboard(content);
#endif
    }
}
