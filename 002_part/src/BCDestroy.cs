/// <summary>
/// Command that, when executed, asks the timeline to destroy the object registered under ObjectId.
/// </summary>
public class BCDestroy : BattleCommand
{
    public override void Execute()
    {
        Timeline.DestroyObject(ObjectId);
    }
}
