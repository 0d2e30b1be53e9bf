using Xunit;

public class LoginJobTests
{
    [Fact]
    public void PhoneLoginOpensTheFirstLoginProfile()
    {
        Game.Run("set UILogin.edUserName 13800000001", "set UILogin.edPassword secret1",
            "set UILogin.tgArgeeTips true", "call UILogin.OnClickLogin");
        Game.WaitFor(() => Game.Form<UIMe>() != null);
    }
}
