/*
 * Account management window that lists accounts that have signed in and has an edit mode toggled
 * by one button. Showing the window always returns it to view mode. While editing, the back button
 * is hidden and closing is refused. Quitting asks for confirmation before logging out.
 */
using UnityEngine;

/// <summary>
/// 账号管理窗口
/// </summary>
public class UIAccountManagement : UIForm
{

    public PlayerAccountList lstAccountInfo;//账号曾经登陆过的BY列表

    public UILabel lbEditer;//编辑按钮汉子提示
    public GameObject goBack;//返回按钮只在非编辑下显示
    public GameObject goTipsQuit;

	bool bEditer = false;//ture编辑状态 false 非编辑状态

	protected override void _OnShow()
	{
		base._OnShow();

        if (lstAccountInfo.gameObject.activeInHierarchy == false)
        {
            lstAccountInfo.gameObject.SetActive(true);
        }

		bEditer = false;

		this.RushEditerLableDis();

        lstAccountInfo.SetAccountDate(bEditer);

        goTipsQuit.SetActive(false);
	}

    /// <summary>
    /// 实现account事件登陆切换账号
    /// </summary>
    public void RushOnChangeAccount()
    {
        lstAccountInfo.RushOnChangeAccount();

        UITipsSuccess.OpenTipsSuccessWnd(StringUtility.Localize(20001184, "切换成功"), "ui_opening_check", "UIAccountManagement");
    }

	#region
	/// <summary>
	/// 关闭窗口
	/// </summary>
	void Update()
	{
		// Escape closes the window only when running in the Windows editor.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				OnCloceUi();
			}
		}

        // A pending back gesture on the UISystem is consumed here and closes the window; the
        // lookup runs every frame.
        UISystem us = GameObject.FindObjectOfType<UISystem>();
        if (us != null)
        {
            if (us.isGesture)
            {
                us.isGesture = false;

                OnCloceUi();
            }
        }

	}


	public void OnCloceUi()
	{

        // Closing is ignored while a message box or wait block is showing, or while in edit mode.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
        {
            return;
        }

		if (bEditer)
		{
			return;
		}

		mDirection = UIForm.ShowHideDirection.right_out;
		this.isDestroy = true;
		this.OnClose();
	}
	#endregion


	#region
	/// <summary>
	/// 编辑按钮操作
	/// </summary>
	public void OnClickBtnEditer()
	{
		// One button toggles edit mode; the label, the back button and the list all switch to the
		// new state.
		bEditer = !bEditer;
		
		this.RushEditerLableDis();

		lstAccountInfo.RushListDate(bEditer);
	}


	private void RushEditerLableDis()
	{
 		if (bEditer)
 		{
			lbEditer.text = StringUtility.Localize(20001181, "完成");
			goBack.SetActive(false);
 		}
 		else
 		{
			lbEditer.text = StringUtility.Localize(20001180, "编辑");
			goBack.SetActive(true);
 		}
	}

    /// <summary>
    /// 退出按钮事件
    /// </summary>
    public void OnClickBtnQuit()
    {
        goTipsQuit.SetActive(true);
    }

    public void OnCancelQuit()
    {
        goTipsQuit.SetActive(false);
    }

    public void OnSureQuit()
    {
        Debug.Log("退出游戏！");

		MELVARIO.Instance.MELVARIOLogout();
    }
	#endregion
}
