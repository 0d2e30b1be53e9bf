// Stand-in for NGUI's UIToggle: holds its checked state and calls onChange (UIToggle.current set)
// when the state changes, including once at Start, as NGUI does.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
    static public UIToggle current;

    public bool startsActive = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted = false;
    UIWidget mActiveSprite;

    public UIWidget activeSprite
    {
        get
        {
            if (mActiveSprite == null) mActiveSprite = NGUITools.PlaceholderPart<UISprite>(this, "activeSprite");
            return mActiveSprite;
        }
        set { mActiveSprite = value; }
    }

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted) startsActive = value;
            else Set(value);
        }
    }

    void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    /// A click flips the state.
    public void OnClick()
    {
        if (enabled) value = !value;
    }

    void Set(bool state)
    {
        if (mIsActive == state) return;
        mIsActive = state;
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;

        UIToggle tog = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = tog;
    }
}
