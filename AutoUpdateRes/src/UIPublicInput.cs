/*
 * Provides a shared text-entry dialog that hands its result back by SendMessage: ShowInput opens
 * it with a target GameObject and method name, and OnClickSure checks the text and passes it to
 * that method.
 */
using UnityEngine;

public class UIPublicInput : UIForm 
{
	public UIInput			ipNewName;
	public UILabel			ulInputCount;
	/// <summary>
	/// Method name invoked on goEvent; ShowInput replaces this default.
	/// </summary>
	public string			strCallBack = "OnEditComplete";
	public GameObject		goEvent;
    public UILabel lbTitle;
	private string strNewName = string.Empty;
	
	static public void ShowInput(GameObject goEventObj, string func, string strDis, string strDefaultDis, string strTitle)
	{
		// Any open instance is closed first, so only one dialog and one callback target exist at a
		// time.
		if(UIFormManager.IsActive<UIPublicInput>())
		{
			UIFormManager.CloseForm<UIPublicInput>();
		}
		
		UIPublicInput uiInput = UIFormManager.OpenForm<UIPublicInput>(UILayerType.LATER_UP, 
            UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.none, UIAnchorType.CENTER_UP, false, "UIPublicInput", true);
		if (uiInput)
        {
			uiInput.goEvent = goEventObj;
			uiInput.strCallBack = func;
			uiInput.ipNewName.defaultText = strDefaultDis;
			uiInput.ipNewName.value = strDis;
            uiInput.lbTitle.text = string.Format(StringUtility.Localize(21000102, "第{0}名奖励备注"), strTitle);
            // Refreshes the counter for the preset text right away.
            uiInput.UpdateInputCount();
            Singleton<UIFormManager>.Instance.ShowUIFormModal(uiInput, UIForm.ShowHideDirection.none);
		}
	}
	
	public void OnClickSure()
	{
		if(ipNewName)
		{
			strNewName = ipNewName.value;
            // Length is measured in bytes by LengthOfByte, matching the 72 limit shown by
            // UpdateInputCount; text that is too long or filtered keeps the dialog open.
            if (StringUtility.LengthOfByte(strNewName) > 72)
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(21000008, "文字过长"));
                return;
            }

            //无非法字符串    
            if (Singleton<WordFilterMgr>.Instance.IsFilted(strNewName, true))
            {
                HUDInfo.ShowErrorMsg(StringUtility.Localize(20000128, "有非法字符,请检查后重新输入"));
                return;
            }
		}
		
		// Closes before the callback runs; if ipNewName is missing, strNewName keeps its previous
		// value, which is empty the first time.
		UIFormManager.CloseForm<UIPublicInput>();
		
		if(goEvent != null && strCallBack != null)
		{
			goEvent.SendMessage(strCallBack, strNewName);
		}
	}

    public void UpdateInputCount()
    {
        ulInputCount.text = string.Format("{0}/72", StringUtility.LengthOfByte(ipNewName.value));
        // The counter turns to the warning colour above 72 bytes; exactly 72 is still accepted.
        if (StringUtility.LengthOfByte(ipNewName.value) > 72)
        {
            ulInputCount.color = new Color(0xeb/255f, 0x23/255f, 0x23/255f, 1f);
        }
        else
        {
            ulInputCount.color = new Color(0x3c/255f, 0x55/255f, 0x73/255f, 1f);
        }

    }

    //返回
    public void OnClickCancel()
    {
        UIFormManager.CloseForm<UIPublicInput>();
    }
}
