// Stand-in for NGUI's UIScrollView: holds its scroll bars; nothing scrolls.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    UIProgressBar mVerticalScrollBar;

    public UIProgressBar verticalScrollBar
    {
        get
        {
            if (mVerticalScrollBar == null) mVerticalScrollBar = NGUITools.PlaceholderPart<UIScrollBar>(this, "verticalScrollBar");
            return mVerticalScrollBar;
        }
        set { mVerticalScrollBar = value; }
    }
}
