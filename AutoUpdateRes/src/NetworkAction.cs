/// <summary>
/// Why the connection is being changed: loginout is a wanted disconnect, relogin asks the login
/// screen to log in again by itself.
/// </summary>
public enum NetworkAction
{
    none,
    relogin,
    loginout,
}
