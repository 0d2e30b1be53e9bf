using UnityEngine;

/// <summary>
/// Base of every screen. UIFormManager keeps the stack and calls DoShowUI/DoHideUI; a screen
/// overrides _OnShow/_OnHide and closes itself with OnClose (mDirection and isDestroy say how).
/// </summary>
public class UIForm : MonoBehaviour
{
    public enum ShowHideDirection
    {
        none,
        right_in,
        right_out,
        custom_ani,
    }

    //每个窗体占用的panel深度
    const int iDepthStep = 10;

    public ShowHideDirection mDirection = ShowHideDirection.none;   //关闭时的方向
    public bool isDestroy = false;                                  //关闭时是否销毁
    public bool isPlayeAni = false;                                 //是否正在播放显示/隐藏动画

    private bool bShowed = false;
    private int iMainPanelDepth = 0;

    public int InsGetMainPanelDepth { get { return iMainPanelDepth; } }

    public void DoShowUI(int iDepth, UILayerType ShowLayer, ShowHideDirection Direction = ShowHideDirection.none, string strFormParentName = null)
    {
        // A form put on top takes the next depth and moves the next depth past itself; a form
        // shown again from below keeps the depth it had.
        if (ShowLayer == UILayerType.LATER_UP)
        {
            iMainPanelDepth = iDepth;
            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null)
            {
                panel.depth = iMainPanelDepth;
            }
            Singleton<UIFormManager>.Instance.AddNextPanelDepth(iMainPanelDepth + iDepthStep);
        }

        gameObject.SetActive(true);
        // A form shown again from below that is still showing (it stayed open under a child form) is not shown afresh.
        if (bShowed && ShowLayer == UILayerType.LATER_DOWN)
        {
            return;
        }
        bShowed = true;
        _OnShow();
    }

    public void DoHideUI(ShowHideDirection ShowDirection, ShowHideDirection HideDirection, bool isDestroyForm = false)
    {
        if (bShowed)
        {
            bShowed = false;
            _OnHide();
        }
        Singleton<UIFormManager>.Instance.ChangeNextPanelDepth(iMainPanelDepth, iDepthStep);

        if (isDestroyForm)
        {
            Destroy(gameObject);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void CloseUIAndeDistory()
    {
        if (bShowed)
        {
            bShowed = false;
            _OnHide();
        }
        Destroy(gameObject);
    }

    public bool IsShowed()
    {
        return bShowed;
    }

    //手指是否按在本窗体的输入框或滑动条上
    protected bool isHasInputAndSlider()
    {
        foreach (UIInput input in GetComponentsInChildren<UIInput>())
        {
            if (UICamera.IsPressed(input.gameObject))
            {
                return true;
            }
        }
        foreach (UISlider slider in GetComponentsInChildren<UISlider>())
        {
            if (UICamera.IsPressed(slider.gameObject))
            {
                return true;
            }
        }
        return false;
    }

    protected virtual void _OnShow()
    {
    }

    protected virtual void _OnHide()
    {
    }

    public virtual void OnClose()
    {
        UIFormManager.CloseForm(this, mDirection, isDestroy);
    }

    public virtual void OnBack()
    {
        OnClose();
    }

    public virtual void _OnBack()
    {
        OnBack();
    }
}
