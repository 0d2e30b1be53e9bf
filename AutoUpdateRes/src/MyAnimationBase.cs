/*
 * Card flip helper. It sets the card's sprite at once, then waits fTime seconds in a coroutine
 * hosted by the UIAnim on the GameFramework object before calling back. Without that host, the
 * callback runs at once.
 */
using System;
using System.Collections;
using UnityEngine;

public static class MyAnimationBase
{
    /// <summary>
    /// 翻牌动画：牌面先换好，fTime 秒后翻牌结束，调用 callback。
    /// 动画挂在场景对象 GameFramework 上跑(被翻的牌在翻完前是隐藏的)，找不到时直接结束。
    /// </summary>
    public static void ShowMyOverturnAni(UISprite spPoker, int iPoker, float fTime, bool isBack, Action callback)
    {
        // A card id of zero or less leaves the sprite unchanged.
        if (spPoker != null && iPoker > 0)
        {
            spPoker.spriteName = CardUtility.GetImageById(iPoker);
        }
        GameObject goFramework = GameObject.Find("GameFramework");
        UIAnim host = goFramework != null ? goFramework.GetComponent<UIAnim>() : null;
        if (host == null)
        {
            if (callback != null)
            {
                callback();
            }
            return;
        }
        // The coroutine belongs to the host, so deactivating or destroying GameFramework ends the
        // wait without calling back.
        host.StartCoroutine(crOverturn(fTime, callback));
    }

    private static IEnumerator crOverturn(float fTime, Action callback)
    {
        yield return new WaitForSeconds(fTime);
        if (callback != null)
        {
            callback();
        }
    }
}
