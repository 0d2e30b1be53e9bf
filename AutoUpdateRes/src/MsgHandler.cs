/*
 * Keeps one multicast delegate per message name. Register appends handlers, and Dispatch runs all
 * of them, in registration order, for a Pack's name. A Pack with no name or no handler is only
 * logged.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Routes received Packs by message name to the handlers registered for that name.
/// </summary>
public class MsgHandler
{
    public delegate void Handler(Pack pack);

    private Dictionary<string, Handler> mapHandlers = new Dictionary<string, Handler>();

    public void Register(string name, Handler handler)
    {
        // Registering the same handler twice adds it twice, so it then runs twice per Pack.
        if (mapHandlers.ContainsKey(name))
        {
            mapHandlers[name] += handler;
        }
        else
        {
            mapHandlers.Add(name, handler);
        }
    }

    public void Dispatch(Pack pack)
    {
        Handler handler = null;
        if (pack.Name != null && mapHandlers.TryGetValue(pack.Name, out handler))
        {
            handler(pack);
        }
        else
        {
            Debug.Log("MsgHandler: no handler for " + (pack.Name ?? pack.MsgCode.ToString()));
        }
    }
}
