using System.Collections.Generic;
using GameProtocol;

/// <summary>
/// Feature switches the server pushes after login (Push_ClientSwitch); a switch not pushed is off.
/// </summary>
public static class ClientSwitchUtility
{
    static List<ClientSwitchType> lstSwitchs = new List<ClientSwitchType>();

    public static void SetClientSwitchData(Push_ClientSwitch data)
    {
        lstSwitchs.Clear();
        lstSwitchs.AddRange(data.switchs);
    }

    public static bool GetSwitch(ClientSwitchType type)
    {
        return lstSwitchs.Contains(type);
    }
}
