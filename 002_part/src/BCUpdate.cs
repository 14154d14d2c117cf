/// <summary>
/// Command that, when executed, hands itself to the timeline as motion data for ObjectId.
/// </summary>
public class BCUpdate : BattleCommand
{
    public int FrameNum;

    public override void Execute()
    {
        Timeline.RegistMotion(ObjectId, this);
    }
}
