// Stand-in for NGUI's UIAtlas: the list of sprites an atlas holds (blank for placeholder art).
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        for (int i = 0; i < spriteList.Count; ++i)
        {
            if (spriteList[i].name == name) return spriteList[i];
        }
        return null;
    }
}
