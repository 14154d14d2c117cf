/*
 * Builds debug menu entries: each DebugMenuItem creates a UIButton wired to its callback. The
 * web-request variant's callback sends a WebRequest tagged "DebugMenu" with its request text.
 * DebugMenuData.Instance creates its UnlockAllStage button when the class is first used.
 */
using UnityEngine;
using System;

public class DebugMenuItem
{
    public DebugMenuItem(GameObject parent, string drawText, System.Action callback)
    {
        UIButton button = UIButton.Create(drawText, Vector3.zero);
        if (parent != null)
            button.transform.parent = parent.transform;
        button.transform.localRotation = Quaternion.identity;
        button.transform.localScale = Vector3.one;
        button.ButtonCallBack = callback;
        DrawText = drawText;
        Callback = callback;
    }

    public string DrawText;
    public System.Action Callback;
}

public class DebugMenuItemWebRequest : DebugMenuItem
{
    /// <summary>
    /// The request text is both the button label and the request sent; the button gets no parent.
    /// </summary>
    public DebugMenuItemWebRequest(string request) :
        base(null, request, delegate()
        {
            new WebRequest("DebugMenu", request, null, null);
        })
    {
    }
}

public class DebugMenuData
{
    public DebugMenuItemWebRequest UnlockAllStage = new DebugMenuItemWebRequest("UnlockAllStage");

    public static DebugMenuData Instance = new DebugMenuData();

    public class UserInfo
    {
        public string AddMoney1000 = "AddMoney1000";
    }
}
