using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pots in the middle of the table: the total label and one chip stack per pot (main pot
/// first, then side pots).
/// </summary>
public class PotItem : MonoBehaviour
{
    public UILabel lbMainPot;
    public PlayerRaiseInfo pot1;
    public PlayerRaiseInfo pot2;
    public PlayerRaiseInfo pot3;
    public PlayerRaiseInfo pot4;
    public PlayerRaiseInfo pot5;
    public PlayerRaiseInfo pot6;
    public PlayerRaiseInfo pot7;
    public PlayerRaiseInfo pot8;

    List<int> lstPots = new List<int>();

    PlayerRaiseInfo[] GetPots()
    {
        return new PlayerRaiseInfo[] { pot1, pot2, pot3, pot4, pot5, pot6, pot7, pot8 };
    }

    public void InitPot()
    {
        lstPots.Clear();
        foreach (PlayerRaiseInfo pot in GetPots())
        {
            pot.SetPlayerRaiseInfo(0);
        }
        lbMainPot.text = string.Empty;
    }

    public void UpdateInfo(List<int> lstPot)
    {
        lstPots = new List<int>(lstPot);
        PlayerRaiseInfo[] arrPot = GetPots();
        int iTotal = 0;
        for (int i = 0; i < arrPot.Length; i++)
        {
            int iNum = i < lstPots.Count ? lstPots[i] : 0;
            arrPot[i].SetPlayerRaiseInfo(iNum);
            iTotal += iNum;
        }
        ChangeMainPotInfo(iTotal);
    }

    /// <summary>
    /// Shows only the total (the antes before the first bet).
    /// </summary>
    public void ShowMainPot(int iNum)
    {
        foreach (PlayerRaiseInfo pot in GetPots())
        {
            pot.SetPlayerRaiseInfo(0);
        }
        ChangeMainPotInfo(iNum);
    }

    public void ChangeMainPotInfo(int iNum)
    {
        lbMainPot.text = StringUtility.ToCurrency(iNum);
    }

    /// <summary>
    /// The bets of the round have been gathered: the pot stacks show the last pot amounts.
    /// </summary>
    public void CollectAllPots(bool isShowAni)
    {
        UpdateInfo(lstPots);
    }

    public PlayerRaiseInfo GetPotsByID(int idx)
    {
        return GetPots()[idx];
    }

    public void HidePots(int idx)
    {
        GetPotsByID(idx).gameObject.SetActive(false);
    }
}
