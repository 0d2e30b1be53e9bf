using UnityEngine;

/// <summary>
/// Modal message box. ShowMessage has OK and Cancel, ShowMessageOk only OK. The pressed button is
/// sent to the target object as SendMessage(callback, Message) with the data given at show time.
/// </summary>
public class UIMessageBox : UIForm
{
    public enum eResult
    {
        ok,
        cancel,
    }

    public class Message
    {
        public eResult result = eResult.ok;
        public object data = null;
    }

    public delegate void TimerCallback();

    public UILabel lbTitle;         //标题
    public UILabel lbContent;       //内容
    public GameObject goBtnCancel;  //取消按钮

    string strTitle = string.Empty;
    string strContent = string.Empty;
    bool bHaveCancel = false;
    GameObject goTarget = null;
    string strCallback = null;
    object mData = null;

    public static void ShowMessage(string title, string content, GameObject target = null, string callback = null, object data = null)
    {
        Show(title, content, true, target, callback, data);
    }

    public static void ShowMessageOk(string title, string content, GameObject target = null, string callback = null, object data = null, TimerCallback timer = null)
    {
        Show(title, content, false, target, callback, data);
    }

    static void Show(string title, string content, bool haveCancel, GameObject target, string callback, object data)
    {
        // An open box is closed first, so the new message replaces it.
        if (UIFormManager.IsActive<UIMessageBox>())
        {
            UIFormManager.CloseForm<UIMessageBox>();
        }
        UIMessageBox form = UIFormManager.OpenForm<UIMessageBox>(UILayerType.LATER_UP, ShowHideDirection.none, ShowHideDirection.none, UIAnchorType.CENTER_UP, false, "UIMessageBox", true);
        if (form)
        {
            form.strTitle = title;
            form.strContent = content;
            form.bHaveCancel = haveCancel;
            form.goTarget = target;
            form.strCallback = callback;
            form.mData = data;
            Singleton<UIFormManager>.Instance.ShowUIFormModal(form, ShowHideDirection.none);
        }
    }

    protected override void _OnShow()
    {
        if (lbTitle != null)
        {
            lbTitle.text = strTitle;
        }
        if (lbContent != null)
        {
            lbContent.text = strContent;
        }
        if (goBtnCancel != null)
        {
            goBtnCancel.SetActive(bHaveCancel);
        }
        base._OnShow();
    }

    public void OnClickOk()
    {
        Reply(eResult.ok);
    }

    public void OnClickCancel()
    {
        Reply(eResult.cancel);
    }

    void Reply(eResult result)
    {
        // The box is closed before the callback runs, so a callback may open a new box.
        GameObject target = goTarget;
        string callback = strCallback;
        Message msg = new Message();
        msg.result = result;
        msg.data = mData;

        mDirection = ShowHideDirection.none;
        isDestroy = true;
        OnClose();

        if (target != null && !string.IsNullOrEmpty(callback))
        {
            target.SendMessage(callback, msg, SendMessageOptions.DontRequireReceiver);
        }
    }
}
