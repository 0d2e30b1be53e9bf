using UnityEngine;

/// <summary>
/// Betting control of the landscape table; the portrait one is PlayerAddRaiseV.
/// </summary>
public class PlayerAddRaise : BasePlayerControl
{
    /// <summary>
    /// The short form used at SNG tables.
    /// </summary>
    public void ShowCtrlGroup(out bool isShowFastBtn, bool isLimitRaise)
    {
        ShowCtrlGroup(out isShowFastBtn, isLimitRaise, true, true);
    }
}
