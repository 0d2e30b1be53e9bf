/*
 * Declares an empty singleton whose constructor does nothing.
 */
using UnityEngine;


public class ServerTimerMgr : Singleton<ServerTimerMgr>
{
    public ServerTimerMgr()
    {
        
    }
}
