using UnityEngine;

/// <summary>
/// One entry of the region/city tree, used by both the city picker (UICity) and the club browser
/// (UIClub_Join). Clicking a region opens its cities; clicking a city picks it (UICity) or looks up
/// the clubs there (UIClub_Join).
/// </summary>
public class Area : MonoBehaviour
{
    public UILabel mName;
    public CfgDef.CFG_City m_City;

    void OnClick()
    {
        ConfCity conf = Singleton<ConfCity>.Instance;
        UICity uiCity = GetComponentInParent<UICity>();
        UIClub_Join uiJoin = GetComponentInParent<UIClub_Join>();
        if (uiCity != null)
        {
            if (conf.CurLevel != (int)Show_Level.Level_Two)
            {
                SelectMother(conf, (int)Show_Level.Level_Two);
                uiCity.Init();
            }
            else
            {
                CityMgr.SelectCity = m_City;
                CityMgr.Instance().UpdateCity(m_City);
                uiCity.OnClose();
            }
        }
        else if (uiJoin != null)
        {
            if (conf.CurLevel == 0)
            {
                SelectMother(conf, 1);
                uiJoin.Init();
            }
            else
            {
                ClubProtocol.SendLookupClub(string.Empty, m_City.m_ID);
            }
        }
    }

    void SelectMother(ConfCity conf, int iLevel)
    {
        conf.CurLevel = iLevel;
        conf.SelectMotherID = m_City.m_ID;
        conf.SelectMotherName = m_City.m_Name;
    }

}
