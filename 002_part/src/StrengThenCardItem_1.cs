/*
 * Card item that builds the base controls, then adds a main card caption and a reward tip. It then
 * moves the base title, level, faction and stat texts to fixed spots. A tap on its title only
 * asserts that cardInfo is set.
 */
using UnityEngine;

/// <summary>
///强化卡牌的左边的卡牌的加载容器
/// </summary>
public class StrengThenCardItem_1 : CardListItemBaseSmall
{

    protected override void Awake()
    {
        base.Awake();
    }

    //按照初始化方式加载容器
	public override void updateCtrls ()
    {
        base.updateCtrls();
		
		SpriteText mainCardValue = ComUICtrl.CreatText(gameObject, new Vector3(0, -0.4639282f, -5), "mainCardValue", edStr.Inst.GetStr("COMBINATION_MAINCARDINFO"),
							Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
		// Enlarges the caption by a quarter in x and y.
		mainCardValue.transform.localScale = new Vector3(1.25f, 1.25f, 1f);
		
		ComUICtrl.CreatText(gameObject, new Vector3(-24.30223f, -42.31409f, -10), "AddViceCardAsysLevel", edStr.Inst.GetStr("COMMON_TIP_COLOR")
			+ edStr.Inst.GetStr("COMBINATION_REWARD_TIPS"),
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,85);
        // Runs after base.updateCtrls, so the fields it moves already exist and take these fixed
        // positions.
        SetItemPosition();
	}

	//按照定好的位置显示
    private void SetItemPosition()
    {
		// levelX is the x of the three stat labels and nameY is the x of their values; the rows
		// sit at y 11, 4 and -3.
		float levelX = 22;
		float nameY = 50;
		
        titleName.transform.localPosition = new Vector3(-8.325714f, 12.86137f, -5);
        level.transform.localPosition = new Vector3(40, -10.54488f, -5);
        zhenYing.transform.localPosition = new Vector3(26.26532f,17.84888f, -5);
		zhenYing.transform.localScale = this.scale;
        
        stAttack.transform.localPosition = new Vector3(levelX, 11, -5);
        stDefence.transform.localPosition = new Vector3(levelX, 4, -5);
        stLife.transform.localPosition = new Vector3(levelX, -3, -5);
        
        attack.transform.localPosition = new Vector3(nameY, 11, -5);
        defence.transform.localPosition = new Vector3(nameY, 4, -5);
        life.transform.localPosition = new Vector3(nameY, -3, -5);
    }
	
	//使卡片不能再标题上显示详细信息
	protected override void OnButtonHeadCallback()
	{	
        // Only checks cardInfo; no detail view opens from the title.
        MyDebug.Assert(cardInfo != null, "Assert error!");
	}
}
