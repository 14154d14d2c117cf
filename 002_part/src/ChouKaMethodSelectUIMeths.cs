/*
 * Shows the recruitment page: an advert texture, a horizontal scroll list of draw methods, and a
 * text with the owned and maximum card counts that Update rewrites every frame. Each list item
 * carries a callback that opens a confirmation box. Confirming checks the player's free timer,
 * intimacy or currency against GameInfo thresholds, then either sends a pumpingCard request with a
 * type code or shows an error tip. Card draws store their kind in chouKaMethodType before the
 * request, so RecruitCardCallBack can read it when the response arrives. That callback opens a
 * CardInfoUI page for the drawn ID and rebuilds the method list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ChouKaMethodSelectUIMeths : PageBase
{
    //抽卡方式子项（item）
    OneChouKaMethodItem oneChouKaMethodItem;
    //本次抽卡类型
    public ChouKaMethodType chouKaMethodType;
    //当前持有卡牌数
    SpriteText CardNumInfo;
    //抽卡方式列表（选中会弹窗确认）
    UIScrollList ChouKaMethodList;

    /// <summary>
    /// Places the page background at the MAIN_TOP position supplied by the base page.
    /// </summary>
    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }
    public override void Start()
    {
        base.Start();

        //---------广告
        ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, 91, 0), "ZhaoMuUI/GuangGao");
        //---------抽卡方式列表
        ChouKaMethodList = this.CreatScrolList(new Vector3(0, -3, 0), "treasureList"
            , new Vector2(140f, 155f), true, UIScrollList.ORIENTATION.HORIZONTAL);
        // Must run after the scroll list is created, since it begins by clearing that list.
        SetChouKaMethodListInfo();
        //---------贴图信息
        CreatTexInfo();
    }
    //[抽卡方式选择UI核心方法]
    protected override void Update()
    {
        base.Update();

        if (CardNumInfo != null)
        {
            // Rewritten every frame, so the text follows any change to ownCards or MaxCardNum
            // without further calls.
            CardNumInfo.Text = GameDataMng.UserInfo.ownCards.Count + "/" + GameDataMng.UserInfo.MaxCardNum + "";
        }
    }
    //=====================================================[抽卡方式列表]
    private void SetChouKaMethodListInfo()
    {
        //清除上次留下的List
        ChouKaMethodList.ClearList(true);
        //重新创建抽卡列表（UI界面初始化）
        List<ChouKaMethodType> ChouKaMethodTypeList = new List<ChouKaMethodType>();
        // Only these three types are listed, in this order, each with its own item.
        ChouKaMethodTypeList.Add(ChouKaMethodType.Free);//免费抽卡类型
        ChouKaMethodTypeList.Add(ChouKaMethodType.Common);//普通抽卡类型
        ChouKaMethodTypeList.Add(ChouKaMethodType.Reward);//豪华抽卡类型

        foreach (ChouKaMethodType curChouKaMethodType in ChouKaMethodTypeList)
        {
            // Each pass creates a fresh item and wires it to the handler for its type; a type with
            // no case gets a null callback.
            OneChouKaMethodItem node = ComUICtrl.CreateComponent<OneChouKaMethodItem>(transform, Vector3.zero);
            //抽卡按钮回调函数（传入：给外部按钮选择回调函数）
            System.Action tempCallBack = null;
            switch (curChouKaMethodType)
            {
                case ChouKaMethodType.Free:
                    tempCallBack = () => FreeRecruit(); break;
                case ChouKaMethodType.Common:
                    tempCallBack = () => CommonRecruit(); break;
                case ChouKaMethodType.Reward:
                    tempCallBack = () => RewardRecruit(); break;
                case ChouKaMethodType.CommonEquip:
                    tempCallBack = () => CommonEquipRecruit(); break;
                case ChouKaMethodType.AdvancedEquip:
                    tempCallBack = () => AdvancedEquipRecruit(); break;
                default:
                    break;
            }
            node.SetMethodInfo(curChouKaMethodType, tempCallBack);
            ChouKaMethodList.AddItem(node);
        }
    }

    //==========================================================贴图信息
    private void CreatTexInfo()
    {
        //UI通用素材（四联标题）
        ComUICtrl.CreateAsyncTextureSprite_ScreenPos(this.gameObject
                , new Vector3(168, 380, -5), "ZhaoMuUI/WuJiangShu");
        //当前持有卡牌数
        CardNumInfo = ComUICtrl.CreatText(this.gameObject, new Vector3(50, 81, -6), "cardNumValue",
            (GameDataMng.UserInfo.ownCards.Count + "" + "/" + "" + GameDataMng.UserInfo.MaxCardNum + ""), Color.white, FontSize.MID);
    }

    //=========================================================[免费抽卡]类型
    private void FreeRecruit()
    {
        // The check inside runs only when the player presses the confirm button of the message
        // box, not when the item is tapped.
        System.Action tempcallback = () =>
        {
            // A timer of zero or less means the free draw is available; the request then carries
            // type 1 and routes its response to RecruitCardCallBack.
            if (GameDataMng.UserInfo.CardPumpTimer <= 0)
            {
                //设置免费类型的抽卡
                chouKaMethodType = ChouKaMethodType.Free;
                //进行抽卡
                WebRequest req5 = new WebRequest("pumpingCard",//功能类型
                    string.Empty,
                    RecruitCardCallBack,//回调
                    "type", "1");//（后台的6种抽卡方法）
            }
            else
            {
                // While the timer is still running, the free-draw error tip is shown and nothing
                // is sent.
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_CHOUKA_FREE"), 2.5f);
                return;
            }
        };
        // The return button gets no action; only the confirm button runs the check above.
        PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CHOUKA_METHOD_FREE"), edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), tempcallback);
    }
    //=========================================================[普通抽卡]类型
    private void CommonRecruit()
    {
        System.Action tempcallback = () =>
        {
            // Common draws require intimacy of at least PumpingIntimacy, and the request carries
            // type 2.
            if (GameDataMng.UserInfo.Intimacy >= GameDataMng.GameInfo.PumpingIntimacy)
            {
                //设置普通类型的抽卡
                chouKaMethodType = ChouKaMethodType.Common;
                //进行抽卡
                WebRequest req2 = new WebRequest("pumpingCard",//功能类型
                    string.Empty,
                    RecruitCardCallBack,//回调
                    "type", "2");//（后台的6种抽卡方法）
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_CHOUKA_COMMON"), 2.5f);
                return;
            }
        };
        PopWindowRoot.instance.MsgBox(edStr.Inst.GetStr("CHOUKA_METHOD_COMON"), edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), tempcallback);
    }
    //===========================================================[豪华抽卡]类型
    private void RewardRecruit()
    {
        System.Action tempcallback = () =>
        {
            // WuHun is tried first, so a player with enough of both sends type 4; YuanBao is
            // checked, giving type 3, only when WuHun falls short.
            if (GameDataMng.UserInfo.WuHun >= GameDataMng.GameInfo.PumpingWuHun_50)
            {
                //设置豪华类型的抽卡
                chouKaMethodType = ChouKaMethodType.Reward;
                //进行抽卡
                WebRequest req4 = new WebRequest("pumpingCard",//功能类型
                    string.Empty, 
                    RecruitCardCallBack,//回调
                    "type", "4");//（后台的6种抽卡方法）
            }
            else if (GameDataMng.UserInfo.YuanBao >= GameDataMng.GameInfo.PumpingYuanBao_50)
            {
                //设置豪华类型的抽卡
                chouKaMethodType = ChouKaMethodType.Reward;
                //进行抽卡
                WebRequest req3 = new WebRequest("pumpingCard",//功能类型
                    string.Empty,
                    RecruitCardCallBack,//回调
                    "type", "3");//（后台的6种抽卡方法）
            }
            // Runs after the branches above whether or not a request was sent, and compares
            // against the fixed amounts 200 and 50 rather than the GameInfo thresholds.
            if (GameDataMng.UserInfo.WuHun < 200 && GameDataMng.UserInfo.YuanBao < 50)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_CHOUKA_REWARD"), 2.5f);
                return;
            }
        };
        // The prompt names whichever currency the confirm step tries first; if neither threshold
        // is met, the text stays empty but the box still opens.
        string str = string.Empty;
        if (GameDataMng.UserInfo.WuHun >= GameDataMng.GameInfo.PumpingWuHun_50)
        {
            str = edStr.Inst.GetStr("CHOUKA_METHOD_REWARD_WUHUN");
        }
        else if (GameDataMng.UserInfo.YuanBao >= GameDataMng.GameInfo.PumpingYuanBao_50)
        {
            str = edStr.Inst.GetStr("CHOUKA_METHOD_REWARD_YUANBAO");
        }
        PopWindowRoot.instance.MsgBox(str, edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), tempcallback);
    }
    //======================================================[普通装备]类型
    private void CommonEquipRecruit()
    {
        System.Action tempcallback = () =>
        {
            // Equipment draws send the same pumpingCard request but pass pumpingEquip as the
            // second argument and route the response to RecruitEquipCallBack; chouKaMethodType is
            // left unchanged.
            if (GameDataMng.UserInfo.Intimacy >= GameDataMng.GameInfo.PumpingIntimacy)
            {
                //进行抽卡
                WebRequest req7 = new WebRequest("pumpingCard",//功能类型
                    "pumpingEquip",
                    RecruitEquipCallBack,//回调
                    "type", "2");//（后台的6种抽卡方法）
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_CHOUKA_COMMONEQUIP"), 2.5f);
                return;
            }
        };
        string str = edStr.Inst.GetStr("CHOUKA_METHOD_COMONEQUIP");
        PopWindowRoot.instance.MsgBox(str, edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), tempcallback);
	}
    //=====================================================[优秀装备]类型
    private void AdvancedEquipRecruit()
    {
        System.Action tempcallback = () =>
        {
            // Uses the same WuHun-first order and the same type codes 4 and 3 as the deluxe card
            // draw.
            if (GameDataMng.UserInfo.WuHun >= GameDataMng.GameInfo.PumpingWuHun_50)
            {
                //进行抽卡
                WebRequest req6 = new WebRequest("pumpingCard",//功能类型
                    "pumpingEquip",
                    RecruitEquipCallBack,//回调
                    "type", "4");//（后台的6种抽卡方法）
            }
            else if (GameDataMng.UserInfo.YuanBao >= GameDataMng.GameInfo.PumpingYuanBao_50)
            {
                //进行抽卡
                WebRequest req5 = new WebRequest("pumpingCard",//功能类型
                    "pumpingEquip",
                    RecruitEquipCallBack,//回调
                    "type", "3");//（后台的6种抽卡方法）
            }
            if (GameDataMng.UserInfo.WuHun < 200 && GameDataMng.UserInfo.YuanBao < 50)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("ERRORTIPS_CHOUKA_ADVANCEDEQUIP"), 2.5f);
                return;
            }
        };
        string str = string.Empty;
        if (GameDataMng.UserInfo.WuHun >= GameDataMng.GameInfo.PumpingWuHun_50)
        {
            str = edStr.Inst.GetStr("CHOUKA_METHOD_ADVANCEDEQUIP_WUHUN");
        }
        else if (GameDataMng.UserInfo.YuanBao >= GameDataMng.GameInfo.PumpingYuanBao_50)
        {
            str = edStr.Inst.GetStr("CHOUKA_METHOD_ADVANCEDEQUIP_YUANBAO");
        }
        PopWindowRoot.instance.MsgBox(str, edStr.Inst.GetStr("FAN_HUI"), null, edStr.Inst.GetStr("QUE_DING"), tempcallback);
	}
    //[抽卡]后台回调
    public void RecruitCardCallBack(LitJson.JsonData msg)
    {
        // Capacity is checked when the response arrives. If ownCards already holds MaxCardNum
        // cards, the drawn card's page is not opened and the deck-full tip appears instead.
        if (GameDataMng.UserInfo.ownCards.Count < GameDataMng.UserInfo.MaxCardNum)
        {
            MyDebug.Log("chouKaMethodType1111" + chouKaMethodType);
            // Both branches do the same work: open CardInfoUI with the first entry of the ID
            // array, parsed from a string, then rebuild the method list so the items refresh.
            if (chouKaMethodType == ChouKaMethodType.Reward)
            {
                CardInfoUI node = this.CreatePage<CardInfoUI>(false);
                node.cardInfoType = CardInfoType.Card;
                node.CardInfo_ID = int.Parse((string)msg["ID"][0]);
                SetChouKaMethodListInfo();
            }
            else
            {
                CardInfoUI node = this.CreatePage<CardInfoUI>(false);
                node.cardInfoType = CardInfoType.Card;
                node.CardInfo_ID = int.Parse((string)msg["ID"][0]);
                SetChouKaMethodListInfo();
            }
        }
        else
        {
            string str = edStr.Inst.GetStr("CARDGROUP_MAX");
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(str, 2.5f);
        }
    }
    //[抽装备]后台回调
    private void RecruitEquipCallBack(LitJson.JsonData msg)
    {
        CardInfoUI node = this.CreatePage<CardInfoUI>(false);
        node.cardInfoType = CardInfoType.EquipOrg;
        // Unlike the card response, the equipment ID is read as a single integer, not as the first
        // string of an array.
        node.CardInfo_ID = (int)msg["ID"];
    }
}
