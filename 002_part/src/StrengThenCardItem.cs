/*
 * List item that draws a card with its name, faction, a level value and the stat bonuses a
 * strengthen would add. SetCardIDInfo builds every control in a single pass and records whether
 * the card can still level. IsMaxLevel exposes that flag.
 */
using UnityEngine;

public class StrengThenCardItem : UIListItemContainer {

	//保存卡的详细信息，以后修改从这里修改
	private Card baseCard;


    public bool IsMaxLevel
    {
        get { return isMaxLevel; }
    }
    /// <summary>
    /// Starts true and is only ever cleared, so the item reads as max level until SetCardIDInfo
    /// sees Level below MaxLevel.
    /// </summary>
    private bool isMaxLevel = true;


	public void SetCardIDInfo(OneCardInfo cardInfo)
	{
		//背景贴图
		Goblin.CreateSimple(transform, gbd_comm.TextBG0, new Rect(-159f, -126, 318f, 253f),
		                                                         "bg");

		//生成卡牌资料
		baseCard=ComUICtrl.CreateComponent<Card>(transform,new Vector3(-15f,-6.6f));
		baseCard.SetCardInfo(cardInfo,CardType.small, true, true);

		//名字和阵营
		ComUICtrl.CreatText(gameObject, new Vector3(-28,12, -5), "ZhenYing", ZhenYing.getColorName(cardInfo.ZhengYing),
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 100);

		ComUICtrl.CreatText(gameObject, new Vector3(-22, 12, -5), "Name", cardInfo.Name,
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center,100);

        //检查是否满级
        if (cardInfo.Level < cardInfo.MaxLevel)
        {
            isMaxLevel = false;
        }
		//等级和强化增加数值
		string strLevel = edStr.Inst.GetStr("DENG_JI") + edStr.Inst.GetStr("COLOR_ITEMG_DENG_JI_VALUE")
			+ "  " + (cardInfo.Level + 1).ToString();
		// Each bonus is the stat times ComposeAttrAdd taken as a percent, then truncated: HP 1200
		// with ComposeAttrAdd 10 gives 1200 × 10 × 0.01 = 120.
		string strHP = edStr.Inst.GetStr("FU_HAO_4") + (int)(cardInfo.HP * GameDataMng.GameInfo.ComposeAttrAdd * 0.01f);
		string strAttack = edStr.Inst.GetStr("FU_HAO_4") + (int)(cardInfo.Attack * GameDataMng.GameInfo.ComposeAttrAdd * 0.01f);
		string strDefence = edStr.Inst.GetStr("FU_HAO_4") + (int)(cardInfo.Defence * GameDataMng.GameInfo.ComposeAttrAdd * 0.01f);
        ComUICtrl.CreatText(gameObject, new Vector3(5, 11.83847f, -5), "level", strLevel,
                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,100);
		ComUICtrl.CreatText(gameObject, new Vector3(5, 5, -5), "AddAttr",
			edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("FU_JIA_SHU_XING"),
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,100);
		
		// Each stat row has its label at x 5 and its value at x 15, with rows 8 units apart from y
		// -2 down to -18.
		ComUICtrl.CreatText(gameObject, new Vector3(5, -2), "attack", edStr.Inst.GetStr("GONG_JI"),
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,100);
		ComUICtrl.CreatText(gameObject, new Vector3(15, -2), "attack", strAttack,
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,100);

		ComUICtrl.CreatText(gameObject, new Vector3(5, -10), "defence", edStr.Inst.GetStr("FANG_YU"),
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,100);
		ComUICtrl.CreatText(gameObject, new Vector3(15, -10), "defence", strDefence,
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,100);

		ComUICtrl.CreatText(gameObject, new Vector3(5, -18), "HP", edStr.Inst.GetStr("SHENG_MING"),
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,100);
		ComUICtrl.CreatText(gameObject, new Vector3(15, -18), "HP", strHP,
		                    Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,100);

	}

	//按照定好的位置显示
	private void SetItemPosition()
	{

	}
}
