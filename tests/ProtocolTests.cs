using System.IO;
using GameProtocol;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    static T RoundTrip<T>(T msg)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            Serializer.Serialize(ms, msg);
            ms.Position = 0;
            return Serializer.Deserialize<T>(ms);
        }
    }

    [Fact]
    public void LoginReqAndResReadBackTheirValues()
    {
        Login_Req req = new Login_Req();
        req.userID = "13800000000";
        req.token = "tok";
        req.versions = 7;
        req.language_code = 2;
        Login_Req req2 = RoundTrip(req);
        Assert.Equal("13800000000", req2.userID);
        Assert.Equal("tok", req2.token);
        Assert.Equal(7, req2.versions);
        Assert.Equal(2, req2.language_code);

        Login_Res res = new Login_Res();
        res.code = 0;
        res.roleinfo = new RoleInfo();
        res.roleinfo.roleid = 1001;
        res.roleinfo.rolebaseinfo = new RoleBaseInfo();
        res.roleinfo.rolebaseinfo.name = "player";
        res.roleinfo.rolebaseinfo.icon = 3;
        Login_Res res2 = RoundTrip(res);
        Assert.Equal(1001, res2.roleinfo.roleid);
        Assert.Equal("player", res2.roleinfo.rolebaseinfo.name);
        Assert.Equal(3, res2.roleinfo.rolebaseinfo.icon);
    }
}
