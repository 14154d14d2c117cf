/*
 * Holds one object's per-frame change for the timeline. Each Execute call advances FrameCount and
 * passes FrameNum-th fractions of Position, Scale, Rotation and Color to Timeline.UpdateMotion.
 * CanRemove becomes true once FrameCount reaches FrameNum.
 */
using UnityEngine;

public class BattleMotion
{
    public BattleTimeline Timeline;
    public int ObjectId;
    public int FrameCount;
    public int FrameNum;
	public Vector3 Position;
	public Vector3 Scale;
	public Vector3 Rotation;
    public Color Color;
	
	public static bool CanRemove(BattleMotion motion)
	{
        return motion.FrameCount == motion.FrameNum;
    }

    public void Execute()
    {
        ++FrameCount;

        // Each value is split evenly over FrameNum calls. For example, with FrameNum 4 and
        // Position (8, 0, 0), each call passes (2, 0, 0), and CanRemove is true after the fourth
        // call.
        float factor = 1.0f / (float)FrameNum;

        UnityEngine.Vector3 position = Position * factor;
        
        UnityEngine.Vector3 scale = Scale * factor;

        UnityEngine.Vector3 rotation = Rotation * factor;

        UnityEngine.Color color = Color * factor;
        
        Timeline.UpdateMotion(ObjectId, position, scale, rotation, color);
    }
}
