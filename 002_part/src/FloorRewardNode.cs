/*
 * Builds one card in the elite dungeon's floor reward carousel. When Start2 runs, it reads
 * OneReward and writes the floor caption. It then looks up the card by ID in CardAllInfo and
 * stacks the card's background, cropped portrait, frame, name, three stat rows and one star per
 * grade. Nothing is drawn before Start2, so OneReward must be assigned first, as JingYingPage does
 * right after creating the node.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 精英副本层数奖励显示节点
/// </summary>
public class FloorRewardNode : UIListItemContainer
{
    /// <summary>
    /// 单个奖励数据,第一个数值是楼层数，第二个数值是卡牌的ID
    /// </summary>
    public KeyValuePair<int, int> OneReward;

    /// <summary>
    /// 完成节点初始化之后的调用函数
    /// </summary>
    public override void  Start2()
    {
 	    base.Start2();

        //创建文字
        ComUICtrl.CreatText(gameObject,
            new Vector3(0f, 62.53143f, -1f),
            "FloorRewardText",
            string.Format("通过副本{0}层后可获得", OneReward.Key),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left);

        // Shared depth base for the card layers. Each later layer subtracts a little more
        // (background -25, portrait -26, frame -27, texts -30), so the layers stack in that order.
        float posZ = -25f;

        //卡牌
        var cardInfo = GameDataMng.GameInfo.CardAllInfo[OneReward.Value];

        //创建背景
        Goblin.CreateSimple(transform, 
            new Vector3(0, 0, posZ), 
            "CardBG/" + cardInfo.ImageBg, null, GBE_Anchor.Center);

        //创建头像
        var goIcon = Goblin.CreateSimple(transform, 
            new Vector3(-7.1f, 5.42f, -1 + posZ),
            "Cards/" + cardInfo.Image,
            null, GBE_Anchor.Center);

        //设置头像的显示区域
        Rect iconRect = new Rect(0f, 27, 512, 485);
        goIcon.SetCellUVRect(iconRect, 0, true);

        //头像大框
        Goblin.CreateSimple(transform,
            new Vector3(0, 0, -2 + posZ),
            "NoviceTask/dakuang", null, GBE_Anchor.Center);

        //创建卡牌名字
        SpriteText text = ComUICtrl.CreatText(gameObject,
            new Vector3(34.97475f, 40.06601f, -5 + posZ),
            "Name",
            cardInfo.Name,
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left);

        // Only the card name is enlarged, by about 1.4, so it stands out above the stat rows.
        text.transform.localScale = new Vector3(1.40401f, 1.40401f, 1f);

        //创建卡牌各类属性
        float centerPosX = 22.28455f;
        float centerPosY = 18f;
        float deltaY = 10.5f;
        // The stat rows share centerPosX and step down by deltaY: attack at y 18, defence at 7.5
        // and HP at -3.
        text = ComUICtrl.CreatText(gameObject,
            new Vector3(centerPosX, centerPosY, -5 + posZ), "Attack",
            edStr.Inst.GetStr("GONG_JI_LI") + edStr.Inst.GetStr("quanJiao_maoHao"),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);

        // The number is created as a child of its label. An x of label boundary.x plus 3 places it
        // just after the label text, whatever the label's width.
        ComUICtrl.CreatText(text.gameObject, 
            new Vector3(text.boundary.x + 3f, 0.2510815f), "Name", 
            cardInfo.AttackAll.ToString(),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);



        text = ComUICtrl.CreatText(gameObject, 
            new Vector3(centerPosX, centerPosY - deltaY, -5 + posZ), "Defence",
            edStr.Inst.GetStr("FANG_YU_LI") + edStr.Inst.GetStr("quanJiao_maoHao"),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);

        ComUICtrl.CreatText(text.gameObject, 
            new Vector3(text.boundary.x + 3f, 0.2510815f), "Name",
            cardInfo.DefenceAll.ToString(),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);


        text = ComUICtrl.CreatText(gameObject,
            new Vector3(centerPosX, centerPosY - deltaY * 2, -5 + posZ), "HP",
            edStr.Inst.GetStr("SHENG_MING_ZHI") + edStr.Inst.GetStr("quanJiao_maoHao"),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);

        ComUICtrl.CreatText(text.gameObject, 
            new Vector3(text.boundary.x + 3f, 0.2510815f), "Name",
            cardInfo.HPAll.ToString(),
            Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);



        //创建卡牌星级
        float posX = 27.13313f;
        // One star per grade point, 8 units apart from x 27.13. Grade 3 gives stars at 27.13,
        // 35.13 and 43.13; a grade of 0 or less draws none.
        for (int i = 0; i < cardInfo.Grade; ++i)
        {
            //创建星星图标
            Goblin.CreateSimple(transform, new Vector3(posX, 28.32263f, -30), "CardGroupItem/Star2", null, GBE_Anchor.Center);
            posX += 8;
        }
    }
}
