/*
 * Gift-code redemption panel: OnClickSubExchange checks the code typed into lb_SeriesNum, sends a
 * GetGiftBagByCode request and clears the field, and OnGetGiftBagByCodeRes turns the reply's item
 * list into one message box. Back navigation, from Android Escape or a UISystem gesture, goes
 * through btnBack, which shows the screenshot overlay and, a frame later, has the UIMe component
 * on Target re-show its Activity page.
 */
using UnityEngine;
using System.Collections;

public class UIMe_Exchange : MonoBehaviour
{
    public GameObject Target;
    public UILabel   lb_SeriesNum;

	void Start () {
    }
	
	void Update () 
	{
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        { 
            btnBack();
        }

        // The gesture flag is ignored while the code label is being pressed, and it is cleared
        // once handled so one gesture triggers back only once.
        if (!UICamera.IsPressed(lb_SeriesNum.gameObject))
        {
            UISystem sys = GameObject.FindObjectOfType<UISystem>();
            if (sys && sys.isGesture)
            {
                sys.isGesture = false;
                btnBack();
            }
        }       
	}

    public void btnBack()
    {
        // Back is refused while a message box, wait block or screenshot overlay is up.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed() || UICaptureScreenshot.IsShowed())
        {
            return;
        }
        UICaptureScreenshot.ShowUI();
        StartCoroutine(LogicBack());
    }

    IEnumerator LogicBack()
    {
        // Resumes after the current frame has rendered, so the screenshot overlay is drawn before
        // UIMe switches pages.
        yield return new WaitForEndOfFrame();
        UIMe mMe = Target.GetComponent<UIMe>();
        mMe._ReShowMeUI(UIMeTypeEnum.Activity);

        lb_SeriesNum.text = string.Empty;
    }

    public void OnClickSubExchange()
    {
        if (lb_SeriesNum.text.Length<=0)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020,"提示"), StringUtility.Localize(20000318, "请输入礼包码"));
            return;
        }

        // The limit is on the byte count from StringUtility.LengthOfByte, not the character count;
        // anything over 8 is rejected before a request is sent.
        int fLength = StringUtility.LengthOfByte(lb_SeriesNum.text);
        if (fLength > 8)
        {
            UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020,"提示"), StringUtility.Localize(20000319, "礼包码不能超过8个字符或数字"));
            return;
        }

        UIWaitBlock.ShowUI(StringUtility.Localize(20000037,"同步操作中..."), 8, true, false, true);
        GameProtocol.GetGiftBagByCode_Req req = new GameProtocol.GetGiftBagByCode_Req();
        req.gift_code = lb_SeriesNum.text;
        NetUtility.Send(req);
        lb_SeriesNum.text = string.Empty;
    }

    public void OnGetGiftBagByCodeRes(GameProtocol.GetGiftBagByCode_Res res)
    {
        string str = StringUtility.Localize(20000198, "领取成功\n");

        int i = 0;
        foreach (GameProtocol.ItemAndNum wp in res.gift)
        {
            string fContent = string.Empty;
            if (wp.item_id == 100001)
            {
                fContent = StringUtility.Localize(20000118, "金币");
            }
            else if (wp.item_id == 100002) 
            {
                fContent = StringUtility.Localize(20000119, "钻石");
            }
            else if (wp.item_id == 100003)
            {
                fContent = StringUtility.Localize(20000197, "记分牌");
            }
            // Item ids without a mapping get an empty name, so their entry reads just " +num".
            str += fContent + " +" + wp.num;

            i++;
            // The separator goes only between entries: with two gifts it is added after the first
            // (i=1 < 2) and not after the second.
            if (i < res.gift.Count)
            {
                str += "，";
            }
        }
        UIMessageBox.ShowMessageOk(StringUtility.Localize(20000020, "提示"), str, gameObject);
    }
}
