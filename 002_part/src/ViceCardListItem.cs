/*
 * Row that shows one candidate material card: a select button plus texts for experience and
 * level-up chance. createItem builds a new row. ApplyCardSetting refills an existing row when its
 * proxy is bound, and rewires the button to call the select action with that proxy. A stored guide
 * action runs once, with the select button, when Start2 runs.
 */
using UnityEngine;
using System;

/// <summary>
/// 一个辅助的列表项目显示
/// </summary>
public class ViceCardListItem : CardListItemBase
{
	private StateButton SelectBtn;
	
	private Action<ViceCardListItemProxy> SelectAction;

    private SpriteText stQianghuaJingYan;
    private SpriteText gaiLvShengJi;
    //保存新手引导的Action，像按钮
    //为了能在对象初始化完成后调用一次
    private Action<UIButton> guideAction;

    protected override void Awake()
    {
        base.Awake();
        // Made in Awake with no callback; createItem and ApplyCardSetting attach the real callback
        // later.
        SelectBtn = CreateSelectButton(null);
    }
    
    //有需要在start中调用，新手引导的指针
    public override void Start2()
    {
        base.Start2();
        if (guideAction != null)
        {
            guideAction(SelectBtn);
            guideAction = null;
        }
    }

    public void SetGuideAction(Action<UIButton> guideAction)
    {
        this.guideAction = guideAction;
    }

    static public ViceCardListItem createItem(OneCardInfo cardID, Action<ViceCardListItemProxy> selectAction, ViceCardListItemProxy vip)
	{
		GameObject gameObj = new GameObject("CardItem");

		ViceCardListItem itemScript = gameObj.AddComponent<ViceCardListItem>();
        itemScript.SetCardIDInfo(cardID);
        itemScript.SelectAction = selectAction;
        (itemScript.SelectBtn as AutoSpriteControlBase).ButtonCallBack = delegate
            {
                itemScript.SelectAction(vip);
            };

        // The experience text is a child of the select button, placed 13.4 units to the right of
        // TEXT_X.
        itemScript.stQianghuaJingYan = ComUICtrl.CreatText_ScreenPos(itemScript.SelectBtn.gameObject,
            ComUICtrl.worldPos2ScreenPos(new Vector3(TEXT_X + 13.4f, 0, 0)), "stQianghuaJingYan", "", Color.white,
                    FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right, 75);

		itemScript.gaiLvShengJi = ComUICtrl.CreatText_ScreenPos(itemScript.gameObject,
	            new Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis * 5, TEXT_Z), "gaiLvShengJi", "", Color.white,
                FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

		return itemScript;
	}
	
	public void ApplyCardSetting(OneCardInfo cardID, Action<ViceCardListItemProxy> selectAction, bool selected, string qhjy, string gaiLvShengJiText, ViceCardListItemProxy vip)
	{
        this.SetCardIDInfo(cardID);
        this.SelectAction = selectAction;
        (this.SelectBtn as AutoSpriteControlBase).ButtonCallBack = delegate
            {
                SelectAction(vip);
            };

        SetViceSelected(selected);
        stQianghuaJingYan.Text = qhjy;
		// A non-empty chance text is put on a new line under the experience in the same text
		// control, and gaiLvShengJi itself is blanked.
		if(!string.IsNullOrEmpty(gaiLvShengJiText)) {
			stQianghuaJingYan.Text += "\n" + gaiLvShengJiText;
		}
        gaiLvShengJi.Text = "";
	}
	
	public void SetViceSelected(bool selected)
	{
		// Down shows the card as selected and up shows it as unselected.
		SelectBtn.SetButtonState(selected ? StateButton.STATE_DOWN : StateButton.STATE_UP);
	}
}
