/*
 * Builds the message name-to-code mapping twice, then checks that Login_Req maps to its code and
 * back, and that id -1 maps to null.
 */
using GameProtocol;
using Xunit;

public class MsgMappingTests
{
    [Fact]
    public void NameMapsToCodeAndBackAfterTwoBuilds()
    {
        MsgMapping.BuildMsgMapping();
        // The second build is deliberate: the lookups below must still hold after a rebuild.
        MsgMapping.BuildMsgMapping();
        Assert.Equal((int)MsgCode.LOGIN_REQ, MsgMapping.GetIdByName("Login_Req"));
        Assert.Equal("Login_Req", MsgMapping.GetNameByid((int)MsgCode.LOGIN_REQ));
        Assert.Null(MsgMapping.GetNameByid(-1));
    }
}
