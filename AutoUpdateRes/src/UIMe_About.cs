/*
 * Shows the about text, which is read once from ConfAboutUs at Start, and returns to the System
 * panel of the host UIMe. The return is triggered by Escape in the Windows editor or by a gesture
 * flag raised on UISystem. It is deferred to the end of the frame after the capture UI is shown.
 */
using UnityEngine;
using System.Collections;

public class UIMe_About : MonoBehaviour
{
    public GameObject Target;
    public UILabel lbContent;

    void Start()
    {
		if (lbContent)
		{
			lbContent.text = Singleton<ConfAboutUs>.Instance.Content;
		}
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

        // The scene is searched every frame. The gesture flag is reset before acting, so one
        // gesture produces exactly one back.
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
        // Back is ignored while a message box, wait block or capture screen is up. The capture
        // check also blocks a second press, because btnBack shows that screen itself.
        if (UIFormManager.IsActive<UIMessageBox>() || UIWaitBlock.IsShowed() || UICaptureScreenshot.IsShowed())
        {
            return;
        }
        UICaptureScreenshot.ShowUI();
        StartCoroutine(LogicBack());
    }
    
    IEnumerator LogicBack()
    {
        // Waiting for the end of the frame lets the current frame finish rendering with the
        // capture UI before the panels switch.
        yield return new WaitForEndOfFrame();
        // Target must carry a UIMe component, because the result of GetComponent is used without a
        // check.
        UIMe MeForm = this.Target.GetComponent<UIMe>();
        MeForm._ReShowMeUI(UIMeTypeEnum.System);
    }
}
