/*
 * Holds one day of a consecutive-login reward in LoadCard and draws it as a list row in
 * HuoDongLoadCard. SetData must run before Start2, because Start2 builds the row straight from the
 * stored LoadCard. The row has a background, an item picture, gold and experience lines, a day
 * label for ids 1 to 5 and, if the reward is not yet taken, a claim button. Pressing that button
 * sends a claim request with the card id, and the reply disables the button.
 */
using UnityEngine;
using System;

//七天卡牌数据模型
public class LoadCard
{
    //卡牌显示图片
    public string cardMainName;
    //天数
    public string dayNumStr;
    //是否已领取
    public bool isGet;
		//是否可领取
    public bool isWillGet;

		public int id;

    public int addGold;

    public int addExp;

    /// <summary>
    /// The parameterless constructor leaves the strings null, the flags false and the numbers zero.
    /// </summary>
    public LoadCard() { }
		public LoadCard (string cardMainName, string dayNumStr, bool isGet, bool isWillGet, int id, int addGold, int  addExp)
		{
				this.cardMainName = cardMainName;
				this.dayNumStr = dayNumStr;
				this.isGet = isGet;
				this.isWillGet = isWillGet;
				this.id = id;
				this.addGold = addGold;
				this.addExp = addExp;
		}

}

public class HuoDongLoadCard : UIListItemContainer
{
    /// <summary>
    /// Set through SetData and called once when the claim button is built, so it must be non-null
    /// for any row that is not yet claimed.
    /// </summary>
    private Action updateFun;

    private LoadCard loadCard;
    private UIButton GetBtn;
    public override void Start2()
    {
        base.Start2();
        CreatChouCarItem();
    }

		public void SetData (string cardMainName,
                         string dayNumStr,
                         bool isGet,
                         bool isWillGet,
                         int id,
                         int addGold,
                         int addExp,
                         Action updateFun)
    {
        // Values are only stored here; nothing is drawn until Start2, so calling SetData after
        // Start2 does not change the row.
        loadCard = new LoadCard(cardMainName, dayNumStr, isGet, isWillGet, id, addGold, addExp);
				this.updateFun = updateFun;
    }
    //创建item物体
    private void CreatChouCarItem()
    {
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(base.gameObject, Vector3.zero, "HuoDong/txtbg");

        //创建物品图片
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(base.gameObject, new Vector3(-245, 0, MeshLayer.GetLayer(layerType.FRONT2)),
                                                    "DaoJu/" + loadCard.cardMainName).transform.localScale
                                                    = Vector3.one * 0.8f;

        //添加金币和经验
        //金币
        ComUICtrl.CreatText(base.gameObject, new Vector3(-27, 5, MeshLayer.GetLayer(layerType.FRONT1)), "Gold", edStr.Inst.GetStr("TONG_QIAN"), Color.white, FontSize.MID,
                                        SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.LEFT, 100);
        ComUICtrl.CreatText(base.gameObject, new Vector3(0, 5, MeshLayer.GetLayer(layerType.FRONT1)), "addGold", "+" + loadCard.addGold, Color.green, FontSize.MID,
                                        SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.LEFT, 100);
        //经验
        ComUICtrl.CreatText(base.gameObject, new Vector3(-27, -1, MeshLayer.GetLayer(layerType.FRONT1)), "Exp", edStr.Inst.GetStr("JING_YAN"), Color.white, FontSize.MID,
                                        SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.LEFT, 100);
        ComUICtrl.CreatText(base.gameObject, new Vector3(0, -1, MeshLayer.GetLayer(layerType.FRONT1)), "addExp", "+" + loadCard.addExp, Color.green, FontSize.MID,
                                        SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.LEFT, 100);
        //创建Day文本
        switch (loadCard.id)
        {
            case 1: CreatDayText(base.gameObject, edStr.Inst.GetStr("DAY_1")); break;
            case 2: CreatDayText(base.gameObject, edStr.Inst.GetStr("DAY_2")); break;
            case 3: CreatDayText(base.gameObject, edStr.Inst.GetStr("DAY_3")); break;
            case 4: CreatDayText(base.gameObject, edStr.Inst.GetStr("DAY_4")); break;
            case 5: CreatDayText(base.gameObject, edStr.Inst.GetStr("DAY_5")); break;
            default: break;
        }
        //表示还未领取
        if (loadCard.isGet != true)
        {
            GetBtn = ComUICtrl.CreateImageButton_ScreenPos(base.gameObject, new Vector3(201, 0, MeshLayer.GetLayer(layerType.FRONT3)),
                                                      "HuoDong/botton_2", DoGetCardBtn, edStr.Inst.GetStr("LING_QU"));
            GetBtn.controlIsEnabled = true;
			updateFun();
        }
    }

    private void CreatDayText(GameObject perant, string dayStr)
    {
        ComUICtrl.CreatText(perant, new Vector3(-27, 11, MeshLayer.GetLayer(layerType.FRONT1)), "dayStr", dayStr.ToString(), Color.white, FontSize.MID,
                                       SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.LEFT, 100);
    }

    //领取按钮回调
    private void DoGetCardBtn()
    {
        // The request is built with "award" and "awardContinuousLogin", and it passes the card id
        // as LingQuCardId; CardBtnResult handles the reply.
        new WebRequest("award", "awardContinuousLogin",
                    new Action<LitJson.JsonData>(CardBtnResult),
                    "LingQuCardId", loadCard.id.ToString());
    }
    //领取七日奖励回调
    private void CardBtnResult(LitJson.JsonData msg)
    {
        // The button is disabled whatever the reply holds, since msg is not read.
        GetBtn.controlIsEnabled = false;
    }
}
