/*
 * Creates a frame-sheet texture animation at Position under the timeline's parent, using FrameRate
 * and FrameNum, then applies scale, rotation and a name made of FrameSheetName plus ObjectId
 * before registering it under ObjectId.
 */
using UnityEngine;

public class BCCreateFrameSheet : BattleCommand
{
    public string FrameSheetName;
    public int FrameNum;
    public int FrameRate;

    public override void Execute()
    {
        TextureAnimation unit = ComUICtrl.CreateTexturesAnimation(
        Timeline.Parent, Position, 
            FrameSheetName, FrameRate, FrameNum, true, 
            string.Empty, null);

        unit.transform.localScale = Scale;
        unit.transform.Rotate(Rotation);

        unit.name = FrameSheetName + ObjectId.ToString();

        Timeline.RegistObject(ObjectId, unit.gameObject);
    }
}
