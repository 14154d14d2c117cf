/*
 * Image button that swaps its texture to match the control state reported by UIButton. setTexture
 * sets the base texture name, and Start2 loads every "_n" variant through MultiTextureSpriteHelper
 * and creates the sprite. Update then feeds the current state into SetButtonState each frame.
 * Missing state textures fall back to the normal one, and optional default effects stand in for
 * missing down and disabled textures.
 */
using UnityEngine;

/// <summary>
/// 图片按钮层。
/// </summary>
public class ImageButton : UIButton
{
    public enum ButtonState
    {
        None = 0,
        Normal = 1,
        Over = 2,
        Down = 3,
        Disable = 4
    };
    string baseTexName;
    AsyncTextureSprite texture;
    MultiTextureSpriteHelper multiTextureSpriteHelper;

    //used to save state before 
    int oldState = 0;

    bool m_UseDefaultEffect = true;

    public bool UseDefaultEffect
    {
        get { return m_UseDefaultEffect; }
        set { m_UseDefaultEffect = value; }
    }


    protected override void Awake()
    {
        base.Awake();
    }
    public void setColor(Color col)
    {
        MyDebug.Assert(texture != null, "Assert error!");
        texture.setColor(col);
    }
    public override void Start2()
    {
        base.Start2();
        DestroyImmediate(GetComponent<MeshRenderer>());

        // Index n+1 of this list holds suffix "_n", so HasTexture(state + 1) asks whether that
        // state's texture exists; index 0 is the bare base name.
        multiTextureSpriteHelper = new MultiTextureSpriteHelper(
            baseTexName,
            new string[] {
												 string.Empty,
												 "_0",
												 "_1", //normal
												 "_2", //over
                                                  "_3", //down
                                                  "_4", //disable
										 });
        multiTextureSpriteHelper.load();

        MyDebug.Assert(baseTexName != null, "Button texture name is null!");
        gameObject.name = baseTexName;

        var tempWidthSuffix = baseTexName;
        // ButtonState.Over is 2, the index of "_1", so this tests for the normal texture.
        if (multiTextureSpriteHelper.HasTexture((int)ButtonState.Over))
        {
            tempWidthSuffix += "_1";
        }

        texture = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, tempWidthSuffix);
        this.SetSize(texture.width, texture.height);
        SetButtonState(ButtonState.Normal);
    }

    void SetButtonState(ButtonState state)
    {
        SetButtonState((int)state);
    }

    /// <summary>
    /// Does nothing unless the state changed or iForce is set. The texture is base + "_" + state,
    /// else base + "_1", else the bare base name; e.g. state 3 with only "_1" and "_2" loaded shows
    /// "_1".
    /// </summary>
    void SetButtonState(int state, bool iForce = false)
    {
        if (iForce || state != oldState)
        {
            {
                string realTextName = baseTexName + "_" + state;
                if (!multiTextureSpriteHelper.HasTexture(state + 1))
                {
                    realTextName = baseTexName + "_1";
                }
                if (!multiTextureSpriteHelper.HasTexture((int)ButtonState.Over))
                {
                    realTextName = baseTexName;
                }

                texture.setDynamicTexture(realTextName, null);
            }

            if (UseDefaultEffect)
            {
                // Applies only with a callback and no "_3" texture: entering state 3 shifts the
                // button by distance, and leaving it shifts back.
                if (ButtonCallBack != null && !multiTextureSpriteHelper.HasTexture(4))
                {
                    //scale by positon
                    Vector3 distance = new Vector3(5.0f / 24, -10.0f / 24);
                    if (state == 3)
                    {
                        transform.localPosition += distance;
                    }
                    else if (oldState == 3)
                    {
                        transform.localPosition -= distance;
                    }
                }

                // With no "_4" texture, state 4 is shown by the gray shader, which is removed when
                // the state leaves 4.
                if (!multiTextureSpriteHelper.HasTexture(5))
                {
                    //gray shader
                    if (state == 4)
                    {
                        texture.setShader("myShader/Gray");
                    }
                    else if (oldState == 4)
                    {
                        texture.setShader(null);
                    }
                }
            }

            // Must stay after the effects above, which read oldState to detect leaving states 3
            // and 4.
            oldState = state;
        }
    }

    public void setTexture(string texPath)
    {
        MyDebug.Assert(!m_started && baseTexName == null, "Assert error!");
        baseTexName = texPath;
        if (!m_started)
        {
            Start();
        }
    }


    public void SetTextureDynamic(string strTexPath)
    {
        baseTexName = strTexPath;
        SetButtonState(1, true);
    }

    public AsyncTextureSprite GetTexture()
    {
        return texture;
    }

    /// <summary>
    /// Sets the shader without touching oldState, so a later default-effect change away from state
    /// 4 resets it to null.
    /// </summary>
    public void SetGray()
    {
        texture.setShader("myShader/Gray");
    }

    public void SetCommon()
    {
        texture.setShader(null);
    }

    public void setText(string btnText)
    {
        // The label is created once, centred and one unit toward -z, then reused by later calls.
        if (spriteText == null)
        {
            var sprtetext = ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, -1f), "Text", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            sprtetext.Anchor = SpriteText.Anchor_Pos.Middle_Center;
            sprtetext.alignment = SpriteText.Alignment_Type.Center;

            spriteText = sprtetext;
        }
        spriteText.Text = btnText;
        if (!m_started)
        {
            Start();
        }
    }

    public override void Update()
    {
        base.Update();

        // The control state is shifted by one to use it as a state number; SetButtonState ignores
        // it unless it changed.
        SetButtonState((int)m_ctrlState + 1);
    }

    //维护里用到这个方法 删除按钮 以下涉及切换场景时注意
    public override void OnDestroy()
    {
        base.OnDestroy();
        multiTextureSpriteHelper.release();
    }

    public override void Hide(bool tf)
    {
        base.Hide(tf);
        if (texture != null)
        {
            texture.Hide(tf);
        }
    }
}
