/*
 * Button whose look is a texture picked by state number: baseTexName + "_" + state. setTexture
 * must supply the base name before the button starts. Start2 then replaces the mesh renderer with
 * an async texture sprite sized to the "_1" image. StateButtonFocus refuses to reselect its
 * current state and reports whether the last call was accepted.
 */
using UnityEngine;

public class StateButton : UIButton 
{
	private string baseTexName;
	private AsyncTextureSprite texture;
	
	
	public int curState;
	public int iStateCount = -1;
	
	// State numbers name the texture suffix: "_1" normal, "_2" pressed (toggles), "_4" off, "_5" the chosen tab.
	public const int STATE_UP = 1;
	public const int STATE_DOWN = 2;
	public static class BtnState { public const int IsNormal = 1, IsDowned = 2, IsChoose = 5; }
	public static class State { public const int normal = 1, expanded = 2; }
	public static class state { public const int normal = 1, down = 2; }
	
	public override void Start2 ()
	{
		base.Start2();
		
		// Removing the mesh renderer leaves the texture sprite as the only visible image.
		DestroyImmediate(GetComponent<MeshRenderer>());
		
		MyDebug.Assert(baseTexName != null, "Button texture name is null!");
		
		name = baseTexName;
		
		texture = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, new Vector3(0, 0, 0), baseTexName+"_1");
		SetSize(texture.width, texture.height);
		
		// curState starts at 0, so this call loads "_1" again and sets curState to 1.
		SetButtonState(1, 0);
	}
	
	public void setTexture(string texPath)
	{
		baseTexName = texPath;
		
		if(!m_started) Start();
	}
	
	public void setText(string btnText)
	{
		if(spriteText == null)
		{
			var text = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -2), "Text", string.Empty, Color.white);
			text.Anchor = SpriteText.Anchor_Pos.Middle_Center;
			text.alignment = SpriteText.Alignment_Type.Center;
			spriteText = text;
		}
		
		spriteText.Text = btnText;
		
		if(!m_started) Start();
	}
	
	public int getState()
	{
		return curState;
	}

	public void SetButtonState(int state, int iFlag = 0)
	{
		// iStateCount stays -1 while iFlag is 0; calls with iFlag 1 then move it -1, 0, 1, 0, 1
		// and so on.
		iStateCount = (iStateCount + iFlag) % 2;
		
		if(!m_started) Start();
		// The texture reloads only on a state change; SetButtonStateForce below reloads even when
		// the state is unchanged.
		if(state != curState)
		{
		texture.setDynamicTexture(baseTexName + "_" + state);
		curState = state;
	}
	}
	
	public void SetButtonStateForce(int iState, int iFlag = 0)
	{
		texture.setDynamicTexture(baseTexName + "_" + iState);
		curState = iState;
	}
}

public class StateButtonFocus : StateButton
{
	private int iStateCountFocus = -1;
	
    public override void Start2()
    {
        base.Start2();
    }

    public override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// This hides StateButton.SetButtonState rather than overriding it, so calls made through a
    /// StateButton reference skip this check.
    /// </summary>
    public void SetButtonState(int state, int iFlage = 0)
    {
		iStateCountFocus = (iStateCountFocus + iFlage) % 2;
        controlIsEnabled = true;

        // Repeating the current state with flag 0 is refused and marks the control disabled,
        // except state 1, which can always be reapplied.
        if (state == curState && curState != 1 && iFlage==0)
        {
            controlIsEnabled = false;
            return;
        }

        base.SetButtonState(state, 0);
    }

    public bool GetControlEnable()
    {
        return controlIsEnabled;
    }

    public int GetActionState()
    {
		// -1 means the last call was refused or no flagged call has happened yet; otherwise 0 or 1
		// gives the parity of the flagged calls.
		if (!controlIsEnabled || iStateCountFocus == -1)
			return -1;
			
		return iStateCountFocus;
    }
}
