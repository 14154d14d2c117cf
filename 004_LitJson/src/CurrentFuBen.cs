/// <summary>
/// Plain data holder with three integer fields and no logic.
/// </summary>
public class CurrentFuBen
{
    public int Sid;
    public int PerfectionTotal;
    public int ConsumeTroops;

}
