/// <summary>
/// Texture names of items (DaoJu) that pages show without going through the item table.
/// </summary>
public class DaojuInfoConfig
{
    public const string TuFeiDanPic = "DaoJu/TuFeiDan";
}
