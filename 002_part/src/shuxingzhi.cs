/// <summary>
/// Value kinds for GameInfoHelp.getShuxingzhi(int); the numbers are the cases there.
/// </summary>
public enum shuxingzhi
{
    /// <summary>铜币 (UserInfo.Gold)</summary>
    coin = 6,
    /// <summary>等级 (Level + 1)</summary>
    level = 10,
    /// <summary>强化石: the count of item 401 held</summary>
    qianghua_stone = 14,
}
