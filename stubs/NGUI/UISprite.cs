// Stand-in for NGUI's UISprite: holds atlas, sprite name and fill amount; draws nothing.
using UnityEngine;

public class UISprite : UIWidget
{
    UIAtlas mAtlas;
    string mSpriteName;
    float mFillAmount = 1.0f;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set { mAtlas = value; }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }

    /// Takes the size of the sprite in its atlas, when the atlas has it.
    public override void MakePixelPerfect()
    {
        UISpriteData sp = (mAtlas != null) ? mAtlas.GetSprite(mSpriteName) : null;
        if (sp == null) return;
        width = sp.width;
        height = sp.height;
    }
}
