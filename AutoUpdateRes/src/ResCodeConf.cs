//******************************************************************************
//------------------------------------------------------------------------------
//  resource code: ResCode
//******************************************************************************

using UnityEngine;

//资源代码配置

public class ResCodeConf : Singleton<ResCodeConf> 
{
	public ResCodeConf()
	{
	}

    /// <summary>
    /// Returns string.Empty for every code; the code argument is never read, so callers always get
    /// an empty message.
    /// </summary>
    public string GetMsg(int code)
    {
        return string.Empty;
    }
}
