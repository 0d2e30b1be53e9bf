// Stand-in for NGUI's UIRoot: holds the virtual screen height limits and the pixel scale they give.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int minimumHeight = 320;
    public int maximumHeight = 1536;

    /// Virtual units per screen pixel: the screen height is kept between the two limits.
    public float pixelSizeAdjustment
    {
        get
        {
            int height = Screen.height;
            if (height <= 0) return 1f;
            if (height < minimumHeight) return (float)minimumHeight / height;
            if (height > maximumHeight) return (float)maximumHeight / height;
            return 1f;
        }
    }
}
