/*
 * Creates a sprite from TextureName under the timeline's parent, applies scale and rotation, shows
 * it at once with the command's Color, names it, and registers it under ObjectId.
 */
using UnityEngine;

public class BCCreateGoblin : BattleCommand
{
    public string TextureName;

    public override void Execute()
    {
        Transform root = Timeline.Parent.transform;

        Goblin unit = Goblin.CreateSimple(root, 
            Position, TextureName);

        unit.transform.localScale = Scale;
        unit.transform.Rotate(Rotation);

        unit.SetFadeInTime(0.0f);
        unit.SetCellColor(Color, 0, 0);

        unit.name = TextureName + ObjectId.ToString();

        Timeline.RegistObject(ObjectId, unit.gameObject);
    }
}
