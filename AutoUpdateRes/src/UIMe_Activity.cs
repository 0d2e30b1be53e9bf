/*
 * A panel inside the "me" screen whose back action opens the lobby form instead of another "me"
 * panel. Its exchange button switches the host UIMe to the Exchange panel. Back follows the same
 * triggers as the about panel: Escape in the Windows editor, or the UISystem gesture flag.
 */
using UnityEngine;

public class UIMe_Activity : MonoBehaviour
{
    public GameObject Target;
	public GameObject goExchange;

    void Start()
    {

    }
    void Update()
    {
        //暂时返回
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                btnBack();
            }
        }

        // The gesture flag is reset before acting, so one gesture causes one back.
        UISystem SysForm = MonoBehaviour.FindObjectOfType<UISystem>();
        if (SysForm && SysForm.isGesture)
        {
            SysForm.isGesture = false;
            btnBack();
        }
    }
    //返回
    public void btnBack()
    {
        // Back is ignored while a message box or wait block is shown.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed())
        {
            return;
        }
		
        // Opens the lobby on the lower layer with a right-out hide direction.
        UIFormManager.OpenForm<UILobby>(UILayerType.LATER_DOWN, UIForm.ShowHideDirection.none, UIForm.ShowHideDirection.right_out);
    }
	
	public void btnExchange()
	{
		UIMe mMe = this.Target.GetComponent<UIMe>();
        mMe._ReShowMeUI(UIMeTypeEnum.Exchange);
	}
}
