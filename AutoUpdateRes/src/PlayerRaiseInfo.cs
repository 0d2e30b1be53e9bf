using UnityEngine;

/// <summary>
/// A stack of chips on the table (a player's bet or a pot) with its amount; hidden when empty.
/// </summary>
public class PlayerRaiseInfo : MonoBehaviour
{
    public GameObject goBet;
    public UILabel lbNum;

    public void SetPlayerRaiseInfo(int iNum)
    {
        gameObject.SetActive(iNum > 0);
        if (lbNum)
        {
            lbNum.text = StringUtility.ToCurrency(iNum);
        }
    }
}
