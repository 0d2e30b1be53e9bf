/*
 * UI form that initializes its record item on show, and calls CloseWeb on it before closing on
 * back.
 */
using UnityEngine;
public class UIPokerRecord : UIForm
{
    public PokerRocordItem recordItem;
    public UIPokerRecord()
    {
    }
    public void OnClickBackBtn()
    {
        recordItem.CloseWeb();
        OnClose();
    }
    override protected void _OnShow()
    {
        recordItem.Init();
    }
}
