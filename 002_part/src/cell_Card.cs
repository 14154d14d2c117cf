/// <summary>
/// Cell indexes of a card frame built from gbd_comm.lv_kuang_0 (see its CI_lv_kuang_0_*
/// constants): the picture, the arms icon and the shade laid over the frame.
/// </summary>
public enum cell_Card
{
    card = gbd_comm.CI_lv_kuang_0_card,
    Lv = gbd_comm.CI_lv_kuang_0_blackEff,
    Arms = gbd_comm.CI_lv_kuang_0_bingZhong,
}
