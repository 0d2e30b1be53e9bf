/*
 * Modal waiting window that shows a login queue message. It offers a cancel button that sends a
 * LoginQueue_Req.
 */
using UnityEngine;

public class UIWaitLogin : UIForm {
	public string strMsg = string.Empty;
	public UILabel lbtxtMsg;
	public delegate void Callback();
	
	public static void ShowMessage(string str)
	{
		if (UIFormManager.IsActive<UIWaitLogin>())
		{
			UIFormManager.CloseForm<UIWaitLogin>();
		}
		UIWaitLogin form = UIFormManager.OpenForm<UIWaitLogin>(UILayerType.LATER_UP, ShowHideDirection.none, ShowHideDirection.none, UIAnchorType.CENTER_UP, false, "UIWaitLogin", true);
		if (form)
		{
			// _OnShow copies strMsg into the label, so it is set on the form before the modal
			// show.
			form.strMsg = str;
			
			Singleton<UIFormManager>.Instance.ShowUIFormModal(form, ShowHideDirection.none);
		}
	}
	
	protected override void _OnShow()
	{
		if (lbtxtMsg != null)
		{
			lbtxtMsg.text = strMsg;
			lbtxtMsg.spacingY = 5;
		}
		
		base._OnShow();
	}

	public void UpdateText(string text)
	{
		if (lbtxtMsg != null)
		{
			lbtxtMsg.text = text;
		}
	}

    public void OnBtnCancel()
    {
        // Shows a blocking wait with localized text, using the given fallback string, while the
        // cancel request is sent.
        UIWaitBlock.ShowUI(StringUtility.Localize(20000327, "取消排队中"), 120);
        GameProtocol.LoginQueue_Req req = new GameProtocol.LoginQueue_Req();
        NetUtility.Send<GameProtocol.LoginQueue_Req>(req, -1, 2, string.Empty);
    }
}
