/*
 * Fills one nearby-list row from a player, game or club record. Each setter sets the portrait from
 * an icon and id, the name, an info line, and the distance as a plain number.
 */
using UnityEngine;

/// <summary>
/// One row of the nearby list: a player, a game or a club, with its distance.
/// </summary>
public class NearItem : MonoBehaviour
{
    public UIPortraitComponent Portrait;
    public UILabel lbName;
    public UILabel lbInfo;
    public UILabel lbDistance;

    public void SetPlayerInfo(CfgDef.NearRoleDate date)
    {
        Portrait.SetPortrait(date.m_iIcon, date.m_iRoleID);
        lbName.text = date.m_strName;
        lbInfo.text = date.m_strSign;
        lbDistance.text = date.m_iDistance.ToString();
    }

    public void SetGameInfo(CfgDef.NearGameDate date)
    {
        Portrait.SetPortrait(date.m_iCIcon, date.m_iCreateID);
        lbName.text = date.m_strRoomName;
        // Fields are joined as written, e.g. m_isb 5, m_ibb 10, m_iSitNum 3 and m_iPosNum 9 give
        // "5/10  3/9".
        lbInfo.text = date.m_isb + "/" + date.m_ibb + "  " + date.m_iSitNum + "/" + date.m_iPosNum;
        lbDistance.text = date.m_iDistance.ToString();
    }

    public void SetClubInfo(CfgDef.NearClubDate date)
    {
        Portrait.SetPortrait(date.m_iClubIcon, date.m_iClubID);
        lbName.text = date.m_strClubName;
        // Club info is the city name from ConfCity, two spaces, then m_iCurNum.
        lbInfo.text = Singleton<ConfCity>.Instance.GetCityName(date.m_iClubCity) + "  " + date.m_iCurNum;
        lbDistance.text = date.m_iDistance.ToString();
    }
}
