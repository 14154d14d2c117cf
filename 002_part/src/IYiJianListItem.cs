/// <summary>
/// Items that produce the string to send through GetSendString.
/// </summary>
public interface IYiJianListItem
{
    string GetSendString();
} 
