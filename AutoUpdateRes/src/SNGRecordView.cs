/*
 * Switches a record panel between a horizontal and a vertical SNGScore view to match screen
 * orientation. RushUi opens the panel once and shows and initializes the view for the given
 * orientation. RushOnRoate then swaps views, initializing each one only the first time it is
 * shown. InitUI hides both views.
 */
using UnityEngine;

public class SNGRecordView : MonoBehaviour
{
    public bool isOpen;
    public SNGScore goVer;
    public SNGScore goHor;

    /// <summary>
    /// Which views have run InitUI since the panel opened, and which orientation is currently
    /// shown.
    /// </summary>
    bool bHaveH = false, bHvaeV = false, bScreenHUI;
    public void RushUi(bool bScreenH)
    {
        if (isOpen)
            return;

        // Both flags are cleared before one is set, so the other view is still initialized on its
        // first rotation.
        bHaveH = false;
        bHvaeV = false;
        isOpen = true;
        if (bScreenH)
        {
            goVer.gameObject.SetActive(false);
            goHor.gameObject.SetActive(true);
            goHor.InitUI(bScreenH);
            bHaveH = true;
        }
        else
        {
            goHor.gameObject.SetActive(false);
            goVer.gameObject.SetActive(true);
            goVer.InitUI(bScreenH);
            bHvaeV = true;
        }

        bScreenHUI = bScreenH;
    }

    public void RushOnRoate(bool bScreenH)
    {
        // Same orientation as shown: no swap and no re-initialization.
        if (bScreenHUI == bScreenH)
        {
            return;
        }
        bScreenHUI = bScreenH;
        if (bScreenH)
        {
            goVer.gameObject.SetActive(false);
            goHor.gameObject.SetActive(true);
            if (!bHaveH)
            {
                goHor.InitUI(bScreenH);
                bHaveH = true;
            }
        }
        else
        {
            goHor.gameObject.SetActive(false);
            goVer.gameObject.SetActive(true);
            if (!bHvaeV)
            {
                goVer.InitUI(bScreenH);
                bHvaeV = true;
            }
        }


    }

    public void InitUI()
    {
        goHor.gameObject.SetActive(false);
        goVer.gameObject.SetActive(false);
    }
}
