// Stand-in for EZ GUI's UIPanelBase, UIPanel, UIInteractivePanel and UIManager (the game's
// customised build, with UIManager.ScreenPos2LocalPos and a virtual UIPanelBase.GotFocus).
using UnityEngine;

public abstract class UIPanelBase : MonoBehaviour, IUIObject
{
    protected bool m_started;

    public virtual void Start()
    {
        m_started = true;
    }

    public virtual bool GotFocus()
    {
        return false;
    }

    public virtual void OnInput(POINTER_INFO ptr)
    {
    }
}

public class UIPanel : UIPanelBase
{
}

public class UIInteractivePanel : UIPanelBase
{
}

public class UIManager : MonoBehaviour
{
    // Design pixels of the 640x960 screen per world unit (the camera shows 200 units of 960 pixels).
    public static float ScreenPos2LocalPos = 4.8f;

    static UIManager s_Instance;
    IUIObject focusObj;

    // The scene's UIManager; one is made when the scene has none.
    public static UIManager instance
    {
        get
        {
            if (s_Instance == null)
                s_Instance = new GameObject("UIManager").AddComponent<UIManager>();
            return s_Instance;
        }
    }

    // The object that has focus. An object keeps focus only if its GotFocus accepts it; the
    // key-focusable one that had it is told it lost it.
    public IUIObject FocusObject
    {
        get { return focusObj; }
        set
        {
            IKeyFocusable old = focusObj as IKeyFocusable;
            focusObj = value != null && value.GotFocus() ? value : null;
            if (old != null && old != focusObj)
                old.LostFocus();
        }
    }
}
