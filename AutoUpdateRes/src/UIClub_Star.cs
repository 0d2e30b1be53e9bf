/*
 * Builds the star level page from the club level shop config and the selected club's info. _Show
 * rebuilds one row per config entry from the hidden goStarItem template, then fills the level and
 * expiry through OnUpdateClubStar. A buy sends the goods id with ClubUtility.SelectClubID, and
 * ConfirmSave reports the server's reply.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Star level page of the selected club: its level and expiry, and the level goods to buy with
/// diamonds. A row's name is the goods id.
/// </summary>
public class UIClub_Star : MonoBehaviour
{
    public GameObject Target;       //UIClub
    public UILabel ul_Level;
    public UILabel ul_Expire;
    public UIGrid gridStar;
    public GameObject goStarItem;

    /// <summary>
    /// Rows made by the last _Show, kept so the next _Show can destroy them first and rows never
    /// pile up.
    /// </summary>
    List<GameObject> lstItem = new List<GameObject>();

    public void _Show()
    {
        foreach (GameObject go in lstItem)
        {
            Destroy(go);
        }
        lstItem.Clear();
        // The template stays hidden, so only its copies show in the grid.
        goStarItem.SetActive(false);
        foreach (KeyValuePair<int, CfgDef.CFG_Shop> data in Singleton<ConfStore>.Instance.GetClubLevelConf())
        {
            GameObject go = GameObject.Instantiate(goStarItem) as GameObject;
            // The row's name carries the goods id; an id of 3 gives the name "3".
            go.name = data.Value.m_ID.ToString();
            go.transform.parent = gridStar.transform;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            go.GetComponentInChildren<UILabel>().text = data.Value.m_Name + "  " + data.Value.m_Cost;
            lstItem.Add(go);
        }
        gridStar.Reposition();
        OnUpdateClubStar();
    }

    public void OnUpdateClubStar()
    {
        GameProtocol.ClubBaseInfo info = ClubManager.Instance.GetCurClubInfo(ClubUtility.SelectClubID);
        // With no info for the selected club, both labels keep their old text.
        if (info == null)
            return;
        CfgDef.CFG_Shop item = Singleton<ConfStore>.Instance.GetClubLevelItem(info.club_lvl);
        // A level with no config item shows its bare number.
        ul_Level.text = item != null ? item.m_Name : info.club_lvl.ToString();
        ul_Expire.text = string.Format(StringUtility.Localize(20000278, "有效期至：{0:yyyy/MM/dd}"), Singleton<ServerTime>.Instance.GetDateTimeByTime32(info.expire_date));
    }

    public void OnClickBuy(int goods_id)
    {
        GameProtocol.StoreBuyGoods_Req req = new GameProtocol.StoreBuyGoods_Req();
        req.goods_id = goods_id;
        req.club_id = ClubUtility.SelectClubID;
        NetUtility.Send(req);
    }

    public void ConfirmSave(GameProtocol.StoreBuyGoods_Res res)
    {
        // Only code 0 counts as success; the bought goods' name is looked up from the id in the
        // reply.
        if (res.code == 0)
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), Singleton<ConfStore>.Instance.GetClubLevelItem(res.goods_id).m_Name + StringUtility.Localize(30000006, "购买成功！"));
        else
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), StringUtility.Localize(30000001, "购买失败"));
    }

    public void btnBack()
    {
        Target.GetComponent<UIClub>()._ReShowClubUI(UITypeEnum.Club_Admin);
    }
}
