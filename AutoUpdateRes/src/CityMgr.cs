/*
 * Holds the chosen city in the static SelectCity and pushes changes to registered listeners;
 * callers set SelectCity before calling UpdateCity, which only notifies.
 */
using System.Collections.Generic;

/// <summary>
/// 城市选择：记录选中的城市，通知关心城市变化的界面
/// </summary>
public class CityMgr
{
    public interface Listener
    {
        void OnUpdateCity(CfgDef.CFG_City city);
    }

    private static CityMgr _instance = null;
    public static CfgDef.CFG_City SelectCity = null;    //当前选中的城市
    private List<Listener> lstListener = new List<Listener>();

    public static CityMgr Instance()
    {
        if (_instance == null)
        {
            _instance = new CityMgr();
        }
        return _instance;
    }

    public void AddListener(Listener lsn)
    {
        // Registering again does not add a duplicate listener, but it still replays the current
        // city to it.
        if (!lstListener.Contains(lsn))
        {
            lstListener.Add(lsn);
        }
        //界面重新显示时取回已选的城市
        if (SelectCity != null)
        {
            lsn.OnUpdateCity(SelectCity);
        }
    }

    public void RemoveListener(Listener lsn)
    {
        lstListener.Remove(lsn);
    }

    /// <summary>
    /// 选好了城市，通知各界面
    /// </summary>
    public void UpdateCity(CfgDef.CFG_City city)
    {
        // Iterates backwards so a listener can unregister itself during the call without another
        // listener being skipped.
        for (int i = lstListener.Count - 1; i >= 0; i--)
        {
            lstListener[i].OnUpdateCity(city);
        }
    }
}
