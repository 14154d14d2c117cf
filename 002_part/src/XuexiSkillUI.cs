/*
 * Shows the skill-learning popup for one card. init must run before Start, because Start reads
 * oneCardInfo to price the learning from LearnSkill by the card's Grade. The price is shown next
 * to the player's gold, which appears red when it falls short. The learn button is enabled only
 * when the gold covers the price, and it sends the request. onXuexiMsg then reads the card's Skill
 * from the user's card data, names that skill in a message box, and on confirm destroys the page
 * and runs the action given to init.
 */
using LitJson;
using System;
using UnityEngine;

public class XuexiSkillUI : PageBase
{
    private OneCardInfo oneCardInfo;
    
    
    private Action afterXuexiPageAction;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.forward, 0.5f);

        //上面
        Goblin.Create(transform, "CommonBg/tanchukuang_bg_02", Vector3.zero,
            gbd_CommonBg.tanchukuang_bg_02);

        ComUICtrl.CreatText(gameObject, new Vector3(-10, 47, -5), "JiNengShengJi",
            edStr.Inst.GetStr("XUE_XI_JI_NENG"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        Goblin img = Goblin.CreateSimple(transform, new Vector3(-40, 20, -5),
                "Cards/xiaoqiao", null, GBE_Anchor.MIDDLE_CENTER);
        img.transform.localScale = Vector3.one * 0.575f;

        ComUICtrl.CreatText(gameObject, new Vector3(-20, 35, -5), "XueXiJiNengText",
          edStr.Inst.GetStr("XueXiJiNengText"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Top_Left, SpriteText.Alignment_Type.Left, 80);

        ComUICtrl.CreatText(gameObject, new Vector3(6, 0, -5), "NEEDGOLD",
            edStr.Inst.GetStr("SUOXU_TONGQIAN") + getNeedGold(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        ComUICtrl.CreatText(gameObject, new Vector3(0, -10, -5), "CURGOLD",
            edStr.Inst.GetStr("DANGQIAN_TONGQIAN") + (isEnoughGold() ? "[#FFFFFFFF]" : "[#FF0000FF]") + GameDataMng.UserInfo.Gold, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);//当前铜钱

        ImageButton Sure = ComUICtrl.CreateImageButton(gameObject, new Vector3(-30, -32.5f, -5), "CommonBtnUI/bigbotton",
            onXueXiBtn, edStr.Inst.GetStr("XUE_XI"));
        // Gold is compared only when the page is built. A later change in gold does not update the
        // button.
        Sure.controlIsEnabled = isEnoughGold();

        ComUICtrl.CreateImageButton(gameObject, new Vector3(30, -32.5f, -5), "CommonBtnUI/bigbotton",
           DestroySelf, edStr.Inst.GetStr("FAN_HUI"));
    }

    public void init(OneCardInfo oneCardInfo, Action afterXuexiPageAction)
    {
        this.oneCardInfo = oneCardInfo;
        this.afterXuexiPageAction = afterXuexiPageAction;
    }
    
    private bool isEnoughGold()
    {
        return GameDataMng.UserInfo.Gold >= getNeedGold();
    }

    private int getNeedGold()
    {
        return GameDataMng.GameInfo.LearnSkill[oneCardInfo.Grade];
    }

    void onXueXiBtn()
    {
        WebRequestHelper.XueXiSkill(oneCardInfo.ID, onXuexiMsg);
    }

    void onXuexiMsg(JsonData msg)
    {
        MyDebug.Assert((string)msg["result"] == "Succeed", "Assert error!");

        // The skill ID is read from the user's card entry after the reply, so that entry must
        // already hold the learned skill.
        int skillId = GameDataMng.UserInfo.cards[oneCardInfo.ID].Skill;

        PopWindowRoot.instance.MsgBox(String.Format(edStr.Inst.GetStr("XUE_DAO_JI_NENG"), GameDataMng.GameInfo.CardSkill[skillId].Name), edStr.Inst.GetStr("QUE_DING"), 
            ()=>
            {
                // DestroySelf runs before the callback, so the follow-up action runs with this
                // page already being removed.
                DestroySelf();
                afterXuexiPageAction();
            });
    }
}
