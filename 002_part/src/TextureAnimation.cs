/*
 * Plays a frame-by-frame texture animation on a state button. SetData must run before Start, which
 * builds the button from the stored path, click action and text. Each time 1/frameRate seconds
 * have passed, Update shows the current frame index and steps to the next. Past the last frame,
 * one of three things happens: the object is destroyed and the end callback runs, the last frame
 * repeats for delayFrame ticks, or the original texture and frame count come back and the
 * animation starts over.
 */
using System;
using UnityEngine;

public class TextureAnimation : MyPanelBase
{
    private StateButton textrueAnimationObj;
    private string texturesPath = string.Empty;
    /// <summary>
    /// Texture path and frame count saved by SetData. Each loop restart returns to these, so a
    /// ChangeTexture call only lasts until the animation wraps.
    /// </summary>
    private string orgTexturePath;
    private int frameRate = 15;
    private int orgFrameTotal;
    private int frameTotal;
    private float FrameTime;
    private bool looptemp = true;
    private int texturesIndex;
    private Action method;
    private string btnText;

    private int delayFrame = 0;
    public int DelayFrame
    {
        set { delayFrame = value; }
    }

    private int delayCnt = 0;
    private bool canLoop = true; // 标记该纹理循环
    public bool CanLoop
    {
        set { canLoop = value; }
    }

    public int TextureIndex
    {
        get
        {
            return texturesIndex;
        }
    }


    private Action endAction;
    public Action EndAction
    {
        set
        {
            // Assigning an end callback also turns looping off, because the callback only fires on
            // a non-looping run. Setting CanLoop true afterwards means it never fires.
            this.canLoop = false;
            endAction = value;
        }
    }

    public override void Start()
    {
        base.Start();

        CreateTextrueAnimationObj();
    }

    private void CreateTextrueAnimationObj()
    {
        // texturesPath starts as an empty string, so this only catches a null passed in through
        // SetData.
        if (texturesPath != null)
        textrueAnimationObj = ComUICtrl.CreateStateButton(gameObject, new Vector3(0, 0, 0), texturesPath, method, btnText);
        else
            Debug.LogError("TextureAnimation's texturesPath is null.");
    }
    /// <summary>
    ///  TextureAnimation类脚本所需的数据
    /// </summary>
    /// <param name="method">点击方法</param>
    /// <param name="btnText">按钮文字</param>
    /// <param name="texturesPath">纹理名</param>
    /// <param name="frameRate">帧率</param>
    /// <param name="frameTotal">帧数</param>
    /// <param name="canLoop">标记该纹理循环</param>
    public void SetData(Action method, string btnText, string texturesPath, int frameRate, int frameTotal, bool canLoop)
    {
        this.method = method;
        this.btnText = btnText;
        this.texturesPath = texturesPath;
        this.frameTotal = frameTotal;
        this.frameRate = frameRate;
        this.canLoop = canLoop;

        orgTexturePath = texturesPath;
        orgFrameTotal = frameTotal;
    }

    /// <summary>
    /// 在该游戏对象中不希望被Tween掉这部分代码
    /// </summary>
    protected override void Update() //update和myupdate有冲突,不能用myupdate
    {
        FrameTime += Time.deltaTime;
        // 判断是否到下一帧时间
        if ((FrameTime >= (1 / ((float)frameRate))) && looptemp)
        {
            FrameTime = 0;  // frameTime清零，重新计时
            textrueAnimationObj.SetButtonState(texturesIndex, 0); // 更改该帧具体纹理
            texturesIndex++;

            if (texturesIndex >= frameTotal)
            {
                delayCnt++;
                if (!canLoop)
                {
                    looptemp = false;
                    Destroy(gameObject);
                    if (endAction != null)
                        endAction();
                }
                else if (delayCnt < delayFrame)
                {
                    // Steps back so the last frame is shown again on the next tick. With
                    // delayFrame 3 the last frame is shown three times before the restart; with 0
                    // or 1 it is shown just once.
                    texturesIndex--;
                }
                else
                {
                    textrueAnimationObj.setTexture(orgTexturePath);
                    frameTotal = orgFrameTotal;
                    texturesIndex = 0;  // 如果纹理有循环，帧数归零，重新开始一次动画
                    delayCnt = 0;
                }
            }
        }
    }

    public void ChangeTexture(int frameTotal, string texturesPath = "")
    {
        if (!string.IsNullOrEmpty(texturesPath))
        {
            textrueAnimationObj.setTexture(texturesPath);
        }
        this.frameTotal = frameTotal;

        // Keeps the current position when it still fits the new count. For example, index 7 with a
        // new total of 5 restarts at 0.
        if (texturesIndex >= frameTotal)
        {
            texturesIndex = 0;
        }
    }

    public void ChangeTextureFromBegin(int frameTotal, string texturesPath = "")
    {
        if (!string.IsNullOrEmpty(texturesPath))
        {
            textrueAnimationObj.setTexture(texturesPath);
        }
        this.frameTotal = frameTotal;
        texturesIndex = 0;
    }
}
