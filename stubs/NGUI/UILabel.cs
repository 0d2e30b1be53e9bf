// Stand-in for NGUI's UILabel: holds text, font size, effect and overflow; measures text roughly
// (a full-width character is fontSize wide, any other half that), draws nothing.
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
        Outline8,
    }

    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    // NGUI's colour and style markup: [rrggbb], [rrggbbaa], [-], [b], [/b], [url=...] and the like.
    static readonly Regex mMarkup = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[biusc]|/?su[bp]|/?url(?:=[^\]]*)?)\]");

    string mText = "";
    int mFontSize = 16;
    Effect mEffectStyle = Effect.None;
    Overflow mOverflow = Overflow.ShrinkContent;
    Vector2 mPrintedSize = Vector2.zero;

    public int spacingX = 0;
    public int spacingY = 0;

    public string text
    {
        get { return mText; }
        set
        {
            if (value == null) value = "";
            if (mText == value) return;
            mText = value;
            ProcessText();
        }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = value; ProcessText(); }
    }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set { mOverflow = value; ProcessText(); }
    }

    public Vector2 printedSize
    {
        get { ProcessText(); return mPrintedSize; }
    }

    /// Measures the text and, for the resizing overflow modes, fits the label's size to it.
    public void ProcessText()
    {
        string[] lines = mMarkup.Replace(mText, "").Split('\n');
        float maxWidth = 0f;
        int lineCount = 0;
        for (int i = 0; i < lines.Length; ++i)
        {
            float w = 0f;
            foreach (char c in lines[i])
            {
                w += (c >= 0x1100 ? mFontSize : mFontSize * 0.5f) + spacingX;
            }
            if (mOverflow != Overflow.ResizeFreely && mWidth > 0 && w > mWidth)
            {
                lineCount += Mathf.CeilToInt(w / mWidth);
                w = mWidth;
            }
            else
            {
                lineCount += 1;
            }
            if (w > maxWidth) maxWidth = w;
        }
        mPrintedSize = new Vector2(maxWidth, lineCount * mFontSize + (lineCount - 1) * spacingY);

        if (mOverflow == Overflow.ResizeFreely)
        {
            width = Mathf.CeilToInt(mPrintedSize.x);
            height = Mathf.CeilToInt(mPrintedSize.y);
        }
        else if (mOverflow == Overflow.ResizeHeight)
        {
            height = Mathf.CeilToInt(mPrintedSize.y);
        }
    }
}
