/*
 * Loads the asset named AnimationName from Resources, instantiates it under the timeline's parent,
 * applies the command's transform, names it by AnimationName plus ObjectId, and registers it with
 * the timeline under ObjectId.
 */
using System;
using UnityEngine;

public class BCCreateAnimation : BattleCommand
{
    public string AnimationName;

    public override void Execute()
    {
        Transform root = Timeline.Parent.transform;

        UnityEngine.Object obj = Resources.Load(AnimationName);
        GameObject unit = GameObject.Instantiate(obj) as GameObject;

        unit.transform.parent = root;
        // Position is applied in world space, while scale is set locally and rotation is added to
        // the prefab's own.
        unit.transform.position = Position;
        unit.transform.localScale = Scale;
        unit.transform.Rotate(Rotation);

        unit.name = AnimationName + ObjectId.ToString();

        Timeline.RegistObject(ObjectId, unit);
    }
}
