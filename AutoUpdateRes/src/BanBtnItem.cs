using UnityEngine;

/// <summary>
/// Header of one ban group in the room's black list (1 no entry, 2 no seat, 3 no chat); a click
/// opens or closes the group's rows.
/// </summary>
public class BanBtnItem : MonoBehaviour
{
    public UILabel lbType;
    public UISprite spArrow;
    public int iType = 0;
    public bool isCheck = false;

    /// <summary>
    /// Draws the header as open or closed.
    /// </summary>
    public void RushBtn()
    {
        if (spArrow)
        {
            spArrow.transform.localRotation = isCheck ? Quaternion.Euler(0f, 0f, -90f) : Quaternion.identity;
        }
    }

    void OnClick()
    {
        isCheck = !isCheck;
        RushBtn();
        RoomInfoItem roomInfo = GameObject.FindObjectOfType<RoomInfoItem>();
        if (roomInfo != null)
        {
            roomInfo.RushGrInfo(iType, isCheck);
        }
    }
}
