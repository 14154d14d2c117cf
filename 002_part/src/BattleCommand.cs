/*
 * Base class for timeline commands: it shares the target id, start frame, transform and color, and
 * Execute is overridden per command. CanRemove flags any command whose StartFrame is negative.
 */
using UnityEngine;

public abstract class BattleCommand
{
    public BattleTimeline Timeline;
    public int StartFrame;
    public int ObjectId;
    public Vector3 Position;
    public Vector3 Scale;
    public Vector3 Rotation;
    public Color Color;
    
	public static bool CanRemove(BattleCommand cmd)
	{
        return cmd.StartFrame < 0;
    }

    public abstract void Execute();
}
