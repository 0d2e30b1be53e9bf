// Stand-in for UnityEngine.Application: the player's platform, folders and requests to the host.
// Data folder: env POKER_DATA_DIR (default ./PlayerData); streaming assets: env POKER_STREAMING_ASSETS
// (default AutoUpdateRes/StreamingAssets, found by walking up from the working directory).
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static string s_DataDir;
        static string s_Streaming;

        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate { get; set; } = 30;
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        // set by Quit; the host program stops its frame loop when it sees it
        public static bool quitRequested { get; private set; }

        public static string persistentDataPath
        {
            get
            {
                if (s_DataDir == null)
                {
                    string d = Environment.GetEnvironmentVariable("POKER_DATA_DIR");
                    if (string.IsNullOrEmpty(d)) d = Path.Combine(Directory.GetCurrentDirectory(), "PlayerData");
                    s_DataDir = Path.GetFullPath(d);
                    Directory.CreateDirectory(s_DataDir);
                }
                return s_DataDir;
            }
        }

        public static string streamingAssetsPath
        {
            get
            {
                if (s_Streaming == null)
                {
                    string d = Environment.GetEnvironmentVariable("POKER_STREAMING_ASSETS");
                    if (string.IsNullOrEmpty(d)) d = FindUp(Directory.GetCurrentDirectory()) ?? FindUp(AppContext.BaseDirectory);
                    if (string.IsNullOrEmpty(d)) d = Path.Combine(Directory.GetCurrentDirectory(), "AutoUpdateRes", "StreamingAssets");
                    s_Streaming = Path.GetFullPath(d);
                }
                return s_Streaming;
            }
        }

        static string FindUp(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "AutoUpdateRes", "StreamingAssets");
                if (Directory.Exists(p)) return p;
            }
            return null;
        }

        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quitRequested = true;
        }

        // The screen is never drawn: the file is a blank image of the screen's size.
        public static void CaptureScreenshot(string filename)
        {
            string path = Path.IsPathRooted(filename) ? filename : Path.Combine(persistentDataPath, filename);
            File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height).EncodeToPNG());
        }
    }

    public enum RuntimePlatform
    {
        WindowsPlayer = 2,
        WindowsEditor = 7,
        Android = 11
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }
}
