// Stand-in for UnityEngine.Screen: the size and orientation of a phone screen (nothing is shown).
namespace UnityEngine
{
    /// <summary>
    /// A fixed, settable 720 by 1280 size, unlike Unity, where width and height are read-only and
    /// report the real screen.
    /// </summary>
    public static class Screen
    {
        public static int width { get; set; } = 720;
        public static int height { get; set; } = 1280;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static bool autorotateToPortrait { get; set; } = true;
        public static bool autorotateToPortraitUpsideDown { get; set; } = true;
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        LandscapeLeft = 3,
        AutoRotation = 5
    }
}
