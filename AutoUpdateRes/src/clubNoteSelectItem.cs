/*
 * One selectable row in a club note list, with add and remove buttons and a mask. Clicking remove
 * passes the row index from Init to clubnote.OnSureRemove.
 */
using UnityEngine;
public class clubNoteSelectItem : UnityEngine.MonoBehaviour
{		
    public GameObject goAdd;
    public GameObject goRemove;
    public UILabel lbTitle;
    public GameObject goMask;
    public UIClubNote clubnote;

    private int CueIDX = -1;		
    public void Init(int iDX)
    {
        CueIDX = iDX;
        goAdd.SetActive(false);
        goRemove.SetActive(false);
        goMask.SetActive(false);
    }

    public void ShowAdd(bool bShow)
    {
        goAdd.SetActive(bShow);
    }
    public void ShowRemove(bool bShow)
    {
        goRemove.SetActive(bShow);
        // Showing remove also shows the mask, but hiding remove leaves the mask alone;
        // HideBtnRemove hides both.
        if (bShow)
        {
            goMask.SetActive(true);
        }
    }
    public void HideBtnRemove()
    {
        goRemove.SetActive(false);
        goMask.SetActive(false);
    }

    public void OnClickRemove()
    {
        clubnote.OnSureRemove(CueIDX);
    }

}
