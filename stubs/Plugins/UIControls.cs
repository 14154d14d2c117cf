// Stand-in for EZ GUI (the game's customised build): the controls AutoSpriteControlBase, UIButton,
// UIStateToggleBtn, UITextField, UIProgressBar, UISlider, and the input types IUIObject and
// POINTER_INFO. Input comes as EZ GUI delivers it, OnInput(POINTER_INFO); a TAP on an enabled
// button plays the click sound hook s_ButtonSEAction and runs ButtonCallBack.
using System;
using UnityEngine;

public interface IUIObject
{
    GameObject gameObject { get; }
    bool GotFocus();
    void OnInput(POINTER_INFO ptr);
}

public interface IKeyFocusable
{
    // Typed text, as the keyboard hands it to the focused control.
    string SetInputText(string inputText);
    void LostFocus();
}

public struct POINTER_INFO
{
    public enum INPUT_EVENT
    {
        NO_CHANGE,
        PRESS,
        RELEASE,
        TAP,
        MOVE,
        MOVE_OFF,
        RELEASE_OFF,
        DRAG
    }

    public INPUT_EVENT evt;
}

public abstract class AutoSpriteControlBase : AutoSpriteBase, IUIObject
{
    public Action ButtonCallBack;
    public bool IsDraggable { get; set; }
    protected bool m_controlIsEnabled = true;
    protected SpriteText m_spriteText;
    public string text = "";

    public virtual bool controlIsEnabled
    {
        get { return m_controlIsEnabled; }
        set { m_controlIsEnabled = value; }
    }

    public virtual SpriteText spriteText
    {
        get { return m_spriteText; }
        set
        {
            m_spriteText = value;
            if (value != null && !string.IsNullOrEmpty(text))
                value.Text = text;
        }
    }

    // The label's text when the control has a label, else its own.
    public virtual string Text
    {
        get { return m_spriteText != null ? m_spriteText.Text : text; }
        set
        {
            text = value;
            // As EZ GUI does, a control without a label gets one (centred on it) when given a text.
            if (m_spriteText == null && !string.IsNullOrEmpty(value))
            {
                GameObject label = new GameObject("control_text");
                label.transform.parent = transform;
                label.transform.localPosition = Vector3.zero;
                label.transform.localRotation = Quaternion.identity;
                label.transform.localScale = Vector3.one;
                m_spriteText = label.AddComponent<SpriteText>();
                m_spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Center;
                m_spriteText.alignment = SpriteText.Alignment_Type.Center;
            }
            if (m_spriteText != null)
                m_spriteText.Text = value;
        }
    }

    // A control gets a collider to catch input once it starts, sized like the control.
    public override void Start2()
    {
        base.Start2();
        if (GetComponent<BoxCollider>() == null)
            gameObject.AddComponent<BoxCollider>();
        SetSize(width, height);
    }

    public override void SetSize(float w, float h)
    {
        base.SetSize(w, h);
        BoxCollider boxCollider = GetComponent<BoxCollider>();
        if (boxCollider != null)
            boxCollider.size = new Vector3(w, h, 0.001f);
    }

    // An enabled control accepts focus.
    public virtual bool GotFocus()
    {
        return m_controlIsEnabled;
    }

    // A press or a tap takes focus, as EZ GUI's UIManager gives focus to the control pressed.
    public virtual void OnInput(POINTER_INFO ptr)
    {
        if (!m_controlIsEnabled)
            return;
        if ((ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS || ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
            && UIManager.instance.FocusObject != (IUIObject)this)
            UIManager.instance.FocusObject = this;
    }
}

public class UIButton : AutoSpriteControlBase
{
    public enum CONTROL_STATE
    {
        NORMAL,
        OVER,
        PRESSED,
        DISABLED
    }

    public static Action s_ButtonSEAction;
    protected CONTROL_STATE m_ctrlState;

    public CONTROL_STATE controlState
    {
        get { return m_ctrlState; }
    }

    public override bool controlIsEnabled
    {
        get { return m_controlIsEnabled; }
        set
        {
            m_controlIsEnabled = value;
            m_ctrlState = value ? CONTROL_STATE.NORMAL : CONTROL_STATE.DISABLED;
        }
    }

    public static UIButton Create(string name, Vector3 pos)
    {
        GameObject go = new GameObject(name);
        go.transform.position = pos;
        return go.AddComponent<UIButton>();
    }

    public override void OnInput(POINTER_INFO ptr)
    {
        base.OnInput(ptr);
        if (!m_controlIsEnabled)
            return;
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.PRESS:
            case POINTER_INFO.INPUT_EVENT.DRAG:
                m_ctrlState = CONTROL_STATE.PRESSED;
                break;
            case POINTER_INFO.INPUT_EVENT.MOVE:
                m_ctrlState = CONTROL_STATE.OVER;
                break;
            case POINTER_INFO.INPUT_EVENT.TAP:
                m_ctrlState = CONTROL_STATE.NORMAL;
                if (s_ButtonSEAction != null)
                    s_ButtonSEAction();
                if (ButtonCallBack != null)
                    ButtonCallBack();
                break;
            default:
                m_ctrlState = CONTROL_STATE.NORMAL;
                break;
        }
    }
}

public class UIStateToggleBtn : AutoSpriteControlBase
{
    // EZ GUI's toggle has the states its prefab names; the game's toggles are off/on.
    public int stateCount = 2;
    protected int m_stateNum;

    public int StateNum
    {
        get { return m_stateNum; }
    }

    public void SetToggleState(int s)
    {
        m_stateNum = s;
        SetState(s);
    }

    // A tap moves the toggle to its next state before the callback reads it.
    public override void OnInput(POINTER_INFO ptr)
    {
        base.OnInput(ptr);
        if (!m_controlIsEnabled || ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
            return;
        SetToggleState((m_stateNum + 1) % stateCount);
        if (UIButton.s_ButtonSEAction != null)
            UIButton.s_ButtonSEAction();
        if (ButtonCallBack != null)
            ButtonCallBack();
    }
}

public class UIProgressBar : AutoSpriteControlBase
{
    protected float m_value;

    public float Value
    {
        get { return m_value; }
        set { m_value = Mathf.Clamp(value, 0f, 1f); }
    }
}

public class UISlider : AutoSpriteControlBase
{
}

public class UITextField : AutoSpriteControlBase, IKeyFocusable
{
    public delegate void FocusDelegate(UITextField field);
    public delegate string ValidationDelegate(UITextField field, string text);

    public Vector2 caretSize;
    public Vector3 caretOffset;
    public bool showCaretOnMobile;
    public bool allowClickCaretPlacement;
    public int maxLength;
    public bool password;

    FocusDelegate focusDelegate;
    ValidationDelegate validationDelegate;

    public void AddFocusDelegate(FocusDelegate del)
    {
        focusDelegate += del;
    }

    public void AddValidationDelegate(ValidationDelegate del)
    {
        validationDelegate += del;
    }

    public override bool GotFocus()
    {
        if (focusDelegate != null)
            focusDelegate(this);
        return true;
    }

    public void LostFocus()
    {
    }

    // Typed input passes through the validation delegates, is cut to maxLength, and becomes the
    // field's text.
    public string SetInputText(string inputText)
    {
        if (validationDelegate != null)
            inputText = validationDelegate(this, inputText);
        if (maxLength > 0 && inputText != null && inputText.Length > maxLength)
            inputText = inputText.Substring(0, maxLength);
        Text = inputText;
        return inputText;
    }
}
