/// <summary>
/// The account of the last login, offered again on the login page.
/// </summary>
public class OneLoginInfo
{
    public string UserID;
    public string Username;
    public string Password;
    public bool IsQuickRegister;
}
