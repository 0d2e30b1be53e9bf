using UnityEngine;

/// <summary>
/// Rules page opened from the in-game menu; shows the page for the game being played (hold'em,
/// Omaha or SNG), chosen through the static flags set before opening.
/// </summary>
public class UIHelp : UIForm
{
    public static bool bSngGame = false;
    public static bool bOmha = false;

    public GameObject goHoldem;
    public GameObject goOmaha;
    public GameObject goSng;

    protected override void _OnShow()
    {
        base._OnShow();
        goSng.SetActive(bSngGame);
        goOmaha.SetActive(!bSngGame && bOmha);
        goHoldem.SetActive(!bSngGame && !bOmha);
    }

    public void OnClickClose()
    {
        OnClose();
    }

    public override void OnClose()
    {
        isDestroy = true;
        base.OnClose();
    }
}
