/*
 * OpenShareWnd stores the share data in static fields before opening the form, and the channel
 * buttons read those fields rather than anything on the instance. The statics outlive the window,
 * so each open overwrites what the last one left.
 */
using UnityEngine;

/// <summary>
/// Share window: holds what is to be shared (title, text, link, picture) and hands it to the
/// platform when the player picks a channel.
/// </summary>
public class UIShare : UIForm
{
    static SHARE_TYPE sType;
    static string sTitle;
    static string sContent;
    static string sUrl;
    static byte[] sData;

    public UILabel lbTitle;

    public static bool IsOpened()
    {
        return UIFormManager.IsActive<UIShare>();
    }

    public static void OpenShareWnd(SHARE_TYPE type, string title, string content, string url, byte[] data, string strParentName)
    {
        sType = type;
        sTitle = title;
        sContent = content;
        sUrl = url;
        sData = data;
        UIShare form = UIFormManager.OpenForm<UIShare>(UILayerType.LATER_UP, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER, true, null, false, strParentName);
        if (form != null)
        {
            form.lbTitle.text = title;
        }
    }

    public void OnClickWeChat()
    {
        // The fourth argument is true for every share type except ST_PIC; the picture bytes are
        // passed either way.
        MELVARIO.Instance.SendBitmapAndWordsToFriends(sTitle, sContent, sUrl, sType != SHARE_TYPE.ST_PIC, sData);
        OnClose();
    }

    public void OnClickFacebook()
    {
        // A picture share with null data falls back to the text share built from the link, title
        // and content.
        if (sType == SHARE_TYPE.ST_PIC && sData != null)
            MELVARIO.Instance.SharePicToFacebook(sData);
        else
            MELVARIO.Instance.ShareTextToFacebook(sUrl, sTitle, sContent);
        OnClose();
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
