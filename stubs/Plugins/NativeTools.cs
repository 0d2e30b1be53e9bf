// Stand-in for the NativeTools plug-in (the phone's picture picker and clipboard). A picture pick is handed to
// the platform stand-in through AndroidJavaHost ("NativeTools", "GetPicture", width, height); the path it
// answers is given to the handler, no answer means the user picked nothing. The clipboard is kept here.
using UnityEngine;

public class NativeTools
{
    public delegate void GetPictureHandler(string path);

    static NativeTools s_Tools;

    public static NativeTools GetTools()
    {
        if (s_Tools == null) s_Tools = new NativeTools();
        return s_Tools;
    }

    public string Clipboard { get; private set; }

    public void GetPicture(int width, int height, GetPictureHandler handler)
    {
        string path = AndroidJavaHost.Handler != null ? AndroidJavaHost.Handler("NativeTools", "GetPicture", new object[] { width, height }) as string : null;
        if (!string.IsNullOrEmpty(path) && handler != null) handler(path);
    }

    public void CopyTextToClipboard(string text) { Clipboard = text; }
}
