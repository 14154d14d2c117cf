/*
 * A per-city row with a label, a number and plus/minus buttons; it keeps no count itself. A click
 * only passes the city ID and this component to the callbacks given to SetFuBingNum, and the owner
 * then shows the new number through FuBingNumValue and turns the buttons on or off through JiaBtn
 * and JianBtn. Start reads xianJingNumRef only once, so the starting value must be set before
 * Start runs. Each button is made by Start or by its setter, whichever runs first.
 */
using UnityEngine;
using System;

/// <summary>
/// 单个县境征兵数量组件类
/// </summary>
public class XianJingSettingControll : MyPanelBase
{
    /// <summary>
    /// 府兵数量UI
    /// </summary>
    private SpriteText fuBingNum;
    /// <summary>
    /// 府兵数量value
    /// </summary>
    private SpriteText fuBingNumValue;
    /// <summary>
    /// 加号按钮
    /// </summary>
    private ImageButton jiaBtn;
    /// <summary>
    /// 减号按钮
    /// </summary>
    private ImageButton jianBtn;
    /// <summary>
    /// 城市ID
    /// </summary>
    private int cityID;
    /// <summary>
    /// 府兵数量默认值
    /// </summary>
    private int xianJingNumRef;
    /// <summary>
    /// 增加府兵数量回调
    /// </summary>
    Action<int, XianJingSettingControll> addNumCallBack;
    /// <summary>
    /// 减去府兵数量回调
    /// </summary>
    Action<int, XianJingSettingControll> jianNumCallBack;
   
    // Use this for initialization
    public override void Start()
    {
        base.Start();
        fuBingNum = ComUICtrl.CreatText(gameObject, new Vector3(7.470587f, 10.35209f, -5), "FuBingNum", edStr.Inst.GetStr("XIAN_JING"), Color.white, FontSize.MID);
        // The value text is a child of the label, placed at x equal to the label's TotalWidth, so
        // it sits right after the label text.
        fuBingNumValue = ComUICtrl.CreatText(fuBingNum.gameObject, new Vector3(fuBingNum.TotalWidth, 0, -5), "fuBingNumValue", xianJingNumRef.ToString(), Color.white, FontSize.MID);
        // The JiaBtn or JianBtn setter may already have made the button before Start ran, so it is
        // only created here if still missing.
        if(jiaBtn==null)
            jiaBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(20f, 0, 0), "CommonBtnUI/bottonjia", IncreaseXianJingNum);
        if(jianBtn==null)
            jianBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(1f, 0, 0), "CommonBtnUI/bottonjian", JianXianJingNum);
    }

    /// <summary>
    /// 增加府兵数量
    /// </summary>
    private void IncreaseXianJingNum()
    {
        // With no callback set, a click does nothing, and the shown number never changes on its
        // own.
        if (addNumCallBack != null)
            addNumCallBack(cityID, this);
    }
    /// <summary>
    /// 减去府兵数量
    /// </summary>
    private void JianXianJingNum()
    {
        if (jianNumCallBack != null)
            jianNumCallBack(cityID, this);
    }
    /// <summary>
    /// 设置府兵数
    /// </summary>
    /// <param name="cityID">城市id</param>
    /// <param name="xianJingNumRef">默认值</param>
    /// <param name="addNumCallBack">增加号码回调</param>
    /// <param name="jianNumCallBack">减去号码回调</param>
    public void SetFuBingNum(int cityID, int xianJingNumRef = 0, Action<int, XianJingSettingControll> addNumCallBack = null, Action<int, XianJingSettingControll> jianNumCallBack = null)
    {
        // This only stores the values; the starting number reaches the screen when Start later
        // builds the value text.
        this.cityID = cityID;
        this.xianJingNumRef = xianJingNumRef;
        this.addNumCallBack = addNumCallBack;
        this.jianNumCallBack = jianNumCallBack;
        
    }

    public string FuBingNumValue
    {
        set
        {
            // The value text is null until Start has run, so a value set earlier is dropped rather
            // than kept for later.
            if (fuBingNumValue)
            {
                fuBingNumValue.Text = value;
            }
        }
    }
    /// <summary>
    /// 增加府兵数量
    /// </summary>
    public bool JiaBtn
    {
        set
        {
            // This may run before Start, so it makes the button itself with the same position,
            // sprite and handler that Start would use.
            if (jiaBtn == null)
                jiaBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(20f, 0, 0), "CommonBtnUI/bottonjia", IncreaseXianJingNum);
            jiaBtn.controlIsEnabled = value;
        }
    }
    /// <summary>
    /// 减少府兵数量
    /// </summary>
    public bool JianBtn
    {
        set
        {
            if (jianBtn == null)
                jianBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(1f, 0, 0), "CommonBtnUI/bottonjian", JianXianJingNum);
            jianBtn.controlIsEnabled = value;
        }
    }
    /// <summary>
    /// Returns the ID given to SetFuBingNum, or 0 if that was never called.
    /// </summary>
    public int CityID
    {
        get
        {
            return cityID;
        }

        
    }
}
