/// <summary>
/// Layouts of the BingFaXiaoGuo (formation effects) page.
/// </summary>
public class gbd_BingFaXiaoGuo
{
    /// <summary>
    /// The black title strip under the page's header: the common strip of gbd_CommonBg.
    /// </summary>
    public static GB_Goblin_Info tiao = gbd_CommonBg.tiao;
}
