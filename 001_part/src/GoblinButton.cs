using UnityEngine;
using System;

/// <summary>
/// A Goblin that takes taps: a BoxCollider over the area the Goblin draws, and buttonCallBack run
/// when a TAP reaches OnInput, as EZ GUI delivers input to its controls (IUIObject).
/// </summary>
public class GoblinButton : MonoBehaviour, IUIObject
{
    public Action buttonCallBack;

    public static GoblinButton Create(Goblin target, Action callBack)
    {
        Vector3 topLeft = target.TopLeftEdge;
        Vector3 bottomRight = target.BottomRightEdge;
        BoxCollider box = target.gameObject.AddComponent<BoxCollider>();
        box.center = (topLeft + bottomRight) / 2;
        box.size = new Vector3(bottomRight.x - topLeft.x, topLeft.y - bottomRight.y, 1);

        GoblinButton button = target.gameObject.AddComponent<GoblinButton>();
        button.buttonCallBack = callBack;
        return button;
    }

    /// <summary>
    /// Makes the Goblin from info with texName on cell cellId, then the button over it.
    /// </summary>
    public static GoblinButton Create(Transform parent, Vector3 pos, GB_Goblin_Info info, Action callBack, int cellId, string texName)
    {
        GB_Goblin_Info buttonInfo = new GB_Goblin_Info(info);
        buttonInfo.SetCellTexture(texName, cellId);
        return Create(Goblin.Create(parent, texName, pos, buttonInfo), callBack);
    }

    public virtual bool GotFocus()
    {
        return false;
    }

    public virtual void OnInput(POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && buttonCallBack != null)
        {
            buttonCallBack();
        }
    }
}
