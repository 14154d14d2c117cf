/*
 * Holds a callback to run after a frame delay, counted down by one on each Execute call.
 */
using UnityEngine;
using System;

public class BattleAction
{
    public int StartFrame;
    public Action Action;

    public BattleAction(int startFrame, Action action) {
        StartFrame = startFrame;
        Action = action;
    }
    /// <summary>
    /// StartFrame 2 runs the action on the third call, when it reaches -1, and CanRemove then
    /// returns true.
    /// </summary>
    public bool Execute()
    {
        bool r = false;
        StartFrame--;
        if (StartFrame < 0 && Action != null)
        {
            Action();
            r = true;
        }
        return r;
    }
    public static bool CanRemove(BattleAction ba)
    {
        return ba.StartFrame < 0;
    }
}
