/*
 * Shows a title and a live countdown to an absolute server-time deadline, updating the seconds
 * label once a second and hiding its own game object when the deadline is reached.
 */
using CfgDef;
using UnityEngine;

public class SNGStartCountDown : MonoBehaviour
{
    public UILabel lbTitle;
    public UILabel lbTime;
    int iTotalCountDownNum;

    public void StartCountDown(string strTitle, int iCountTime)
    {
        lbTitle.text = strTitle;
        CancelInvoke();
        iTotalCountDownNum = iCountTime;

        // A deadline already past schedules nothing and leaves the time label unchanged.
        if (iTotalCountDownNum - Singleton<ServerTime>.Instance.CurServerTime > 0)
        {
            RushLable();
            InvokeRepeating("RushLable", 1f, 1f);
        }
    }

    public void RushLable()
    {
        int iTime = (iTotalCountDownNum - Singleton<ServerTime>.Instance.CurServerTime);
        if (iTime <= 0)
        {
            StopTime();
        }
        else
        {
            lbTime.text = iTime.ToString();
        }
    }

    public void StopTime()
    {
        CancelInvoke();
        gameObject.SetActive(false);
    }
}
