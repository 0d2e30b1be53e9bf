/*
 * Agreement panel: shows the configured agreement text and handles Back, whether from the button
 * or the Android back key.
 */
using UnityEngine;

public class UIRegisterAgreement : MonoBehaviour
{

	//Use this for initialization
    public UIRegister goRegister;
    public UILabel lbContent;
    void Start()
    {
        if (lbContent)
        {
            lbContent.text = Singleton<ConfAgreement>.Instance.Content;
        }
    }
	//Update is called once per frame
	void Update ()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            btnBack();
        }
    }

    #region 点击按钮
    public void btnBack()
    {
        //如果msgbox弹出  或者 waitunit 弹出 则返回无效。
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
            return;

        // When the form was opened only for the agreement it closes; otherwise Back goes to the
        // password panel.
        if (goRegister.bCheckGameTips)
        {
            goRegister.OnClose();
        }
        else
        {
            goRegister._ReShowRegisterUI(UIRegisterTypeEnum.REG_INPUT_PASSWORD);
        }
    }
    #endregion
}
