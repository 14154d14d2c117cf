/// <summary>
/// Values worked out from the player's data and the game tables.
/// </summary>
public static class UserInfoUtils
{
    /// <summary>
    /// Areas are taken in order from 1; this counts those occupied so far.
    /// </summary>
    public static int GetAreaNum()
    {
        int num = 0;
        while (IsAreaOccupied(num + 1))
        {
            num++;
        }
        return num;
    }

    /// <summary>
    /// The last occupied area, 0 when none; the key of its reward in GameInfo.Official.
    /// </summary>
    public static int GetLastAreaId()
    {
        return GetAreaNum();
    }

    public static int GetNextAreaID()
    {
        return GetAreaNum() + 1;
    }

    /// <summary>
    /// An area is occupied when the player holds each of its cities up to the city's Occupancy.
    /// </summary>
    public static bool IsAreaOccupied(int areaID)
    {
        if (!GameDataMng.GameInfo.AreaInfo.ContainsKey(areaID) || GameDataMng.UserInfo.citys == null)
            return false;
        foreach (int cityID in GameDataMng.GameInfo.AreaInfo[areaID].AreaCityID.Values)
        {
            if (!GameDataMng.UserInfo.citys.ContainsKey(cityID)
                || GameDataMng.UserInfo.citys[cityID].PentAll < GameDataMng.GameInfo.AreaCityInfo[cityID].Occupancy)
                return false;
        }
        return true;
    }

    /// <summary>
    /// The tiers the friend list shows: up to 10, 20, 40, 70 and 100.
    /// </summary>
    public static IntimacyType getIntimacyType(int intimacy)
    {
        if (intimacy < 10)
            return IntimacyType.RenShi;
        if (intimacy < 20)
            return IntimacyType.ShuXi;
        if (intimacy < 40)
            return IntimacyType.ZhiJi;
        if (intimacy < 70)
            return IntimacyType.JieBai;
        return IntimacyType.ShengSiZhiJiao;
    }

    /// <summary>
    /// The friend cap of the player's VIP level.
    /// </summary>
    public static int getMaxFriendNum()
    {
        return GameDataMng.UserInfo.getVipInfo().HaoyouMaxAddend;
    }
}
