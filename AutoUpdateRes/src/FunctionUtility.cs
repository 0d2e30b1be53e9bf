using System.Collections.Generic;
using UnityEngine;

public static class FunctionUtility
{
    /// <summary>
    /// 以 goPrefab 为模板在它的父节点下创建 iNum 个对象，名字为 sName + 序号
    /// </summary>
    public static List<GameObject> CreateAnyGameObject(GameObject goPrefab, string sName, int iNum)
    {
        List<GameObject> lst = new List<GameObject>();
        if (goPrefab == null)
        {
            return lst;
        }
        for (int i = 0; i < iNum; i++)
        {
            GameObject go = GameObject.Instantiate(goPrefab) as GameObject;
            go.name = sName + i;
            go.transform.parent = goPrefab.transform.parent;
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            lst.Add(go);
        }
        return lst;
    }

    /// <summary>
    /// 列表为空时显示"暂无信息"的提示
    /// </summary>
    public static void PathPanel(int iCount, UIGrid grid, GameObject goNoneInfo, List<GameObject> lstItem)
    {
        if (goNoneInfo != null)
        {
            goNoneInfo.SetActive(iCount == 0);
        }
    }

    /// <summary>
    /// 网络可用时才去下载
    /// </summary>
    public static bool IsBreakWWW()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    /// <summary>
    /// 取第 n 位(从 1 开始，1 为最低位)
    /// </summary>
    public static int GetIntBit_N(int iValue, int n)
    {
        return (iValue >> (n - 1)) & 1;
    }

    /// <summary>
    /// 把第 n 位置 0
    /// </summary>
    public static int SetIntBit_N_0(int iValue, int n)
    {
        return iValue & ~(1 << (n - 1));
    }

    /// <summary>
    /// 把第 n 位置 1
    /// </summary>
    public static int SetIntBit_N_1(int iValue, int n)
    {
        return iValue | (1 << (n - 1));
    }
}
