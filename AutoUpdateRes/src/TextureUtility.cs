using UnityEngine;

public static class TextureUtility
{
    /// <summary>
    /// 牌桌用的图片，放在 Resources/GameRes 下
    /// </summary>
    public static Texture GetGameRes(string sName)
    {
        return Resources.Load("GameRes/" + sName) as Texture;
    }
}
