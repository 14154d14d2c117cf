/*
 * Battle layout settings: slot positions for each side, frames per round, and animations keyed by
 * name, then by int.
 */
using System.Collections.Generic;
using UnityEngine;

public class BattleConfig
{
    public Vector3[] AttackerPositions;

    public Vector3[] DefenderPositions;

    public int FramePerRound;

    public Dictionary<string, Dictionary<int, BattleAnimation>>
        BattleAnimationsList;
}
