/// <summary>
/// Item ids as ints (keys of UserInfo.userItem and GameInfo.Item): the chests with their keys,
/// and the strengthen pill.
/// </summary>
public static class ItemID
{
    public const int Baoxiang_01 = (int)DaoJuID.Jin_Bao_Xiang;
    public const int Baoxiang_02 = (int)DaoJuID.Yin_Bao_Xiang;
    public const int Baoxiang_03 = (int)DaoJuID.Tong_Bao_Xiang;
    public const int Baoxiang_11 = (int)DaoJuID.Jin_Yao_Shi;
    public const int Baoxiang_12 = (int)DaoJuID.Yin_Yao_Shi;
    public const int Baoxiang_13 = (int)DaoJuID.Tong_Yao_Shi;
    public const int ID_ITEM_TUFEIDAN = (int)DaoJuID.Tu_Fei_Dan;
}
