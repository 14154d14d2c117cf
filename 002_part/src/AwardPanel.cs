/*
 * Abstract base for reward popups. Start builds a dimmed tappable backdrop, a background, a
 * subclass-chosen title texture, a divider and a blinking hint line. init must run before Start,
 * because subclasses read attackBossResult while building their text. Tapping the backdrop
 * destroys the panel and then runs the collected end callbacks.
 */
using System;
using UnityEngine;

public abstract class AwardPanel : MyPanelBase
{
    abstract protected string TitleTexture
    {
        get;
    }
    abstract protected string BlinkText
    {
		get;
    }
	
	protected BattleInfo attackBossResult;
	protected int treasureId;
    /// <summary>
    /// Starts as an empty delegate, so OnBgBtnCallback can invoke it even if init was never called;
    /// init appends with += instead of replacing it.
    /// </summary>
    protected Action endAction = () => { };
	
	/// <summary>
	/// Shared text origin, row spacing and divider height, which subclasses use to place their
	/// lines.
	/// </summary>
	protected float textX=-55;
	protected float textY=65;
	protected float textYDis=5;
	protected float lineY=24;
	
    public override void Start()
    {
        base.Start();

        ImageButton blackBgBtn = ComUICtrl.CreatBlackBg(gameObject, Vector3.zero, 20, 30);
        blackBgBtn.setColor(new Color(1, 1, 1, 0.8f));
        blackBgBtn.ButtonCallBack = () =>
        {
            DestroySelf();
            OnBgBtnCallback();
        };

		Goblin.Create(transform, string.Empty, new Vector3(0, 20, -1), gbd_HuoDong.HongDong_black_BG);
		ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, lineY + 62, -5), TitleTexture);
		ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 20, -5), "TiaoZhan/FenGe");
		
		SpriteText blinkTxt = ComUICtrl.CreatText(gameObject, new Vector3(0, -45, -5), "blink", BlinkText,
                                      Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Center);
		blinkTxt.gameObject.AddComponent<BlinkSprite>();
    }
    public void init( int treasureId,BattleInfo attackBossResult, System.Action endAction)
    {
        this.attackBossResult = attackBossResult;
        this.endAction += endAction;
		this.treasureId = treasureId;
    }
    public void OnBgBtnCallback()
    {
        endAction();
    }

}
