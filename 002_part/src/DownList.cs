/*
 * A drop-down scroll list that takes UI focus when it starts. It destroys its own GameObject once
 * focus moves to anything other than itself or one of its child buttons.
 */
using UnityEngine;

public class DownList : UIScrollList
{
    protected override void Start()
    {
        base.Start();

        UIManager.instance.FocusObject = this;
    }
    void Update()
    {
        if (isLoseFocus())
        {
            Destroy(this.gameObject);
        }
    }

    bool isLoseFocus()
    {
        if (UIManager.instance.FocusObject == this)
            return false;
        // A null focus counts as lost focus, so clicking empty space closes the list.
        if (UIManager.instance.FocusObject == null)
            return true;
        // Focus on a child button keeps the list alive, so picking an entry works before it
        // closes.
        UIButton[] buttons = GetComponentsInChildren<UIButton>();
        return System.Array.IndexOf<IUIObject>(buttons, UIManager.instance.FocusObject) < 0;
    }

    public override bool GotFocus()
    {
        return true;
    }
}
