using UnityEngine;

/// <summary>
/// GPS 定位：需要时打开定位服务，读取最近一次的位置
/// </summary>
public class GPSManager : Singleton<GPSManager>
{
    private bool bTimingUpdate = false;

    /// <summary>
    /// 为 true 时保持定位服务打开，为 false 时关闭
    /// </summary>
    public bool TimingUpdate
    {
        get { return bTimingUpdate; }
        set
        {
            bTimingUpdate = value;
            if (bTimingUpdate)
            {
                Start();
            }
            else
            {
                Input.location.Stop();
            }
        }
    }

    /// <summary>
    /// 打开定位服务
    /// </summary>
    public void Start()
    {
        if (Input.location.status != LocationServiceStatus.Running)
        {
            Input.location.Start();
        }
    }

    /// <summary>
    /// 最近一次的位置，没有定位时经纬度为 0
    /// </summary>
    public LocationInfo GetData()
    {
        return Input.location.lastData;
    }
}
