/*
 * Declares an empty singleton with only a no-argument constructor.
 */
using UnityEngine;

public class ServerTimerConf : Singleton<ServerTimerConf>
{ 
    public ServerTimerConf()
    {

    }
}
