/// <summary>
/// The player's stock of one treasure scrap (UserInfo.treasureScrap, keyed by scrap id).
/// </summary>
public class treasureScrapInfo
{
    public int Amount;
}
