/*
 * Drives battle playback one step per Update: it maps int ids to GameObjects, counts queued
 * commands down until their start frame passes, runs active motions every step and runs registered
 * actions. BattlePage registers commands and actions and calls Update each frame; commands and
 * motions reach back through their Timeline field to register, move or destroy objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleTimeline
{
    public GameObject Parent;
    private int currentObjectId;
    /// <summary>
    /// Objects addressed by commands and motions; ids handed out by NextObjectId never repeat
    /// because the counter only increases.
    /// </summary>
    private Dictionary<int, GameObject> objectList = new Dictionary<int, GameObject>();
    private List<BattleCommand> commandList = new List<BattleCommand>();
    private List<BattleMotion> motionList = new List<BattleMotion>();
    private List<BattleAction> actionList = new List<BattleAction>();

    public int RegistObject(GameObject obj)
    {
        int id = NextObjectId();
        objectList.Add(id, obj);
        return id;
    }

    /// <summary>
    /// Ids start at 0; reserving one registers nothing, so a command can create its object later
    /// under that id.
    /// </summary>
    public int NextObjectId()
    {
        int id = currentObjectId;
        currentObjectId++;
        return id;
    }

    public void RegistCommand(BattleCommand cmd)
    {
        cmd.Timeline = this;
        commandList.Add(cmd);
    }

    public void Update()
    {
        // A command with StartFrame 0 runs on the first Update after registering, one with 10 on
        // the eleventh, and it keeps running on each Update until BattleCommand.CanRemove accepts
        // it.
        foreach (BattleCommand cmd in commandList)
        {
            cmd.StartFrame--;
            if (cmd.StartFrame < 0)
            {
                cmd.Execute();
            }
        }
        commandList.RemoveAll(BattleCommand.CanRemove);

        foreach (BattleMotion motion in motionList)
        {
            motion.Execute();
        }
        motionList.RemoveAll(BattleMotion.CanRemove);

        // Actions run in list order and the loop stops at the first whose Execute returns true, so
        // later actions wait for another Update.
        foreach (BattleAction action in actionList)
        {
            bool flag = action.Execute();
            if (flag)
            {
                break;
            }
        }
        actionList.RemoveAll(BattleAction.CanRemove);
    }

    public void DestroyObject(int objectId)
    {
        if (!objectList.ContainsKey(objectId))
        {
            MyDebug.LogError("no obj: " + objectId);
        }

        var obj = objectList[objectId];
        objectList.Remove(objectId);
        UnityEngine.GameObject.Destroy(obj);
    }

    internal void RegistObject(int objectId, GameObject obj)
    {
        if (objectList.ContainsKey(objectId))
        {
            MyDebug.LogError("duplicated obj: " + objectId);
        }

        objectList.Add(objectId, obj);
    }



    public void RegistMotion(int objectId, BCUpdate cmd)
    {
        BattleMotion motion = new BattleMotion()
        {
            Timeline = this,
            ObjectId = cmd.ObjectId,
            FrameNum = cmd.FrameNum,

            Position = cmd.Position,
            Scale = cmd.Scale,
            Rotation = cmd.Rotation,
            Color = cmd.Color
        };
        motionList.Add(motion);
    }


    /// <summary>
    /// Adds each delta to the object's local position and scale, rotates it by the rotation delta
    /// and adds the colour delta to every material of all MeshRenderers below it; an id no longer
    /// registered is logged and ignored.
    /// </summary>
    public void UpdateMotion(int objectId, Vector3 deltaPosition, Vector3 deltaScale, Vector3 deltaRotation, Color deltaColor)
    {
        if (!objectList.ContainsKey(objectId))
        {
            MyDebug.Log("no obj: " + objectId);
            return;
        }

        var obj = objectList[objectId];
        obj.transform.localPosition += deltaPosition;
        obj.transform.localScale += deltaScale;
        obj.transform.Rotate(deltaRotation);

        MeshRenderer[] meshs = obj.GetComponentsInChildren<MeshRenderer>();
        foreach (Renderer mesh in meshs)
        {
            foreach (var material in mesh.materials)
            {
                Color origColor = material.color;
                Color newColor = origColor + deltaColor;
                material.color = newColor;
            }

        }
    }


    internal void RegistAction(BattleAction ba)
    {
        actionList.Add(ba);
    }
}
