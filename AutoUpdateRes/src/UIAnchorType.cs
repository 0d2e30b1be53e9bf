/// <summary>
/// Scene anchor a form is put under: Anchor_Center, Anchor_Center_Up, Anchor_Center_Out.
/// </summary>
public enum UIAnchorType
{
    CENTER,
    CENTER_UP,
    CENTER_OUT,
}
