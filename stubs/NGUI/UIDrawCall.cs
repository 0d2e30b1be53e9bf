// Stand-in for NGUI's UIDrawCall: the depth range and render queue of one batch a panel would draw.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping
    {
        None = 0,
        TextureMask = 1,
        SoftClip = 3,
        ConstrainButDontClip = 4,
    }

    public int depthStart = int.MaxValue;
    public int depthEnd = int.MinValue;
    public int renderQueue = 3000;
}
