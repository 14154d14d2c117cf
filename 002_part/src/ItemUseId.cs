/// <summary>
/// Item ids used up by actions (keys of UserInfo.userItem).
/// </summary>
public enum ItemUseId
{
    /// <summary>行军令</summary>
    JunLing = DaoJuID.Xing_Jun_Ling,
}
