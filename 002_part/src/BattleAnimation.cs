/*
 * Data record for one animation: resource name, start frame, frame count, transform, color and a
 * command string; the copy constructor copies every field, and the Vector3 and Color structs copy
 * by value.
 */
using UnityEngine;

public class BattleAnimation
{
    public string ResourceName;
    public int StartFrame;
    public int FrameNum;
    public Vector3 Position;
    public Vector3 Scale;
    public Vector3 Rotation;
    public Color Color;
    public string Command;

    public BattleAnimation() { }
    public BattleAnimation(BattleAnimation ba) { 
        ResourceName = ba.ResourceName;
        StartFrame = ba.StartFrame;
        FrameNum = ba.FrameNum;
        Position = ba.Position;
        Scale = ba.Scale;
        Rotation = ba.Rotation;
        Color = ba.Color;
        Command = ba.Command;
    }
}
