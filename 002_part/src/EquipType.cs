/// <summary>
/// Equipment kinds, compared with OneEquipInfo.Type.
/// </summary>
public enum EquipType
{
    /// <summary>武器</summary>
    wuqi = 1,
    /// <summary>防具</summary>
    fangju = 2,
}
