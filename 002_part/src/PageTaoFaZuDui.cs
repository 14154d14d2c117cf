/// <summary>
/// The team battle of the campaign (讨伐组队战) for the campaign info it was opened with. This
/// client has no team battle yet, so it only says so: Message is the notice ErrorMgr shows.
/// </summary>
public class PageTaoFaZuDui
{
    private TaoFaInfo taofaInfo;

    public PageTaoFaZuDui(TaoFaInfo taofaInfo)
    {
        this.taofaInfo = taofaInfo;
    }

    public TaoFaInfo TaofaInfo
    {
        get { return taofaInfo; }
    }

    public string Message
    {
        get { return edStr.Inst.GetStr("ZU_DUI_ZHAN") + edStr.Inst.GetStr("WEI_KAI_FANG"); }
    }
}
