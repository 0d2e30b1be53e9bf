/*
 * Keeps a list of MoveAnimation components, without duplicates, so ClearData can disable all of
 * them at once and forget them.
 */
using System.Collections.Generic;

/// <summary>
/// 记录正在播放的筹码移动动画，以便一起停止
/// </summary>
public class MyAnimationMgr : Singleton<MyAnimationMgr>
{
    private List<MoveAnimation> lstAni = new List<MoveAnimation>();

    public void AddAni(MoveAnimation ani)
    {
        if (!lstAni.Contains(ani))
        {
            lstAni.Add(ani);
        }
    }

    /// <summary>
    /// 停止所有动画
    /// </summary>
    public void ClearData(bool bDoCallBack)
    {
        foreach (MoveAnimation ani in lstAni)
        {
            if (ani != null)
            {
                // A disabled MoveAnimation gets no Update, so its object stays where it is and its
                // callback is not called.
                ani.enabled = false;
            }
        }
        lstAni.Clear();
    }
}
