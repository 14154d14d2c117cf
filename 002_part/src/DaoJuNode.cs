/*
 * Builds one row of the item list, adding the owned count and use buttons to the base row. Start2
 * decides, by item type and ID, whether using the item is blocked right now. A blocking condition
 * becomes a callback that only explains why, and any button built from it is grayed. An unblocked
 * click sends WebRequestHelper.ItemShiyongBtn. ShiYongBtnCallBack then refreshes the list through
 * the UpdateData delegate and shows a tip, reward panels or gained cards.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using LitJson;

public class DaoJuNode : DaoJuNodeBase
{
    /// <summary>
    /// Amounts restored by one Xing_Jun_Ling or Tao_Fa_Ling, used only in Start2's pre-use checks;
    /// TaoFaMaxNum caps FightNum in that check.
    /// </summary>
    public const int JunLingResumeNum = 3;
    public const int TaoFaResumeNum = 3;
    public const int TaoFaMaxNum = 6;

    /// <summary>
    /// Built on first access and reused afterwards. It maps each of the three Baoxiang IDs to the
    /// item whose count YaoShiNum reads for it. An ID absent from the map throws
    /// KeyNotFoundException in ConditionsOfBaoXiang, while CreatLianxuShiYongBtn skips it through
    /// TryGetValue.
    /// </summary>
    static Dictionary<DaoJuID, DaoJuID> daoJuMatchDic;
    public static Dictionary<DaoJuID, DaoJuID> DaoJuMatchDic
    {
        get
        {
            if (daoJuMatchDic == null)
            {
                daoJuMatchDic = new Dictionary<DaoJuID, DaoJuID>();
                daoJuMatchDic.Add((DaoJuID)(int)ItemID.Baoxiang_01, (DaoJuID)(int)ItemID.Baoxiang_11);
                daoJuMatchDic.Add((DaoJuID)(int)ItemID.Baoxiang_02, (DaoJuID)(int)ItemID.Baoxiang_12);
                daoJuMatchDic.Add((DaoJuID)(int)ItemID.Baoxiang_03, (DaoJuID)(int)ItemID.Baoxiang_13);
            }
            return daoJuMatchDic;
        }
    }

    /// <summary>
    /// Refresh delegate from SetCardIDInfo, always called with the scroll list's current
    /// ScrollPosition.
    /// </summary>
    System.Action<float> UpdateData;

    /// <summary>
    /// Owned count shown in Start2; for chests, CreatLianxuShiYongBtn may lower it afterwards.
    /// </summary>
    int itemNum = 0;
    TexButton ShiYongBtn;

    /// <summary>
    /// Nothing beyond the count text is added when itemNum or itemInfo.Uses is zero. Otherwise, a
    /// non-null btnCallBack from the switch means use is blocked and the callback shows why. A null
    /// btnCallBack means the item is usable, and CreatShiYongBtn supplies the server request.
    /// </summary>
    public override void Start2()
    {
        base.Start2();
        
        ComUICtrl.CreatText(gameObject, new Vector3(14f, 19, 0), "yongYouShu",
            edStr.Inst.GetStr("YONG_YOU_SHU"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(gameObject, new Vector3(32f, 19, 0), "num",
            itemNum.ToString(), itemNum > 0 ? Color.green : Color.red, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left);

        
        if (itemNum > 0 && itemInfo.Uses > 0)
        {
            System.Action btnCallBack = null;
            VipInfo vip = GameDataMng.UserInfo.getVipInfo();
            switch (itemInfo.Type)
            {
                case ItemType.BAO_XIANG:
                    btnCallBack = ConditionsOfBaoXiang();
                    break;
                case ItemType.ZHAO_MU_LING:
                    btnCallBack = ConditionsOfZhaoMuLing();
                    break;
                default:
                    switch (itemInfo.ID)
                    {
                        case (int)DaoJuID.Ji_Tui:
                            // Blocked once Energy has reached EnergyMax.
                            if (GameDataMng.UserInfo.Energy >= GameDataMng.UserInfo.EnergyMax)
                            {
                                btnCallBack = delegate()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("DAO_JU_TI_LI_MAN"), 2.5f);
                                };
                            }
                            break;
                        case (int)DaoJuID.Xing_Jun_Ling:
                            // Blocked when the restore would overshoot the cap. With AttackNumMax
                            // 10, AttackNum 8 gives 8 + 3 = 11 > 10 and is blocked, while
                            // AttackNum 7 gives exactly 10 and is allowed.
                            if (GameDataMng.UserInfo.AttackNum + JunLingResumeNum > GameDataMng.UserInfo.AttackNumMax)
                            {
                                btnCallBack = delegate()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("DAO_JU_JUN_LING_MAN"), 2.5f);
                                };
                            }
                            break;
                        case (int)DaoJuID.Jing_Ji_Zhuang:
                            // The cap is the game-wide TiaozhanHuifuMax plus the VIP addend.
                            // Reaching it blocks use first; BP is checked against BPMax only while
                            // below that cap.
                            int biPaoHuiFuMax = GameDataMng.GameInfo.TiaozhanHuifuMax + vip.TiaozhanHuifuMaxAddend;
                            if (GameDataMng.UserInfo.TiaozhanHuifu >= biPaoHuiFuMax)
                            {
                                btnCallBack = delegate()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(edStr.Inst.GetStr("JING_JI_ZHUANG_DAO_SHANG_XIAN"), GameDataMng.UserInfo.BPMax), 2.5f);
                                    UpdateData(GetScrollList().ScrollPosition);
                                };
                            }
                            else if (GameDataMng.UserInfo.BP >= GameDataMng.UserInfo.BPMax)
                            {
                                btnCallBack = delegate()
                                {

                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(edStr.Inst.GetStr("JING_JI_CHANG_MAX_BP"), GameDataMng.UserInfo.BPMax), 2.5f);
                                    UpdateData(GetScrollList().ScrollPosition);
                                };
                            }
                            break;
                        case (int)DaoJuID.Tao_Fa_Ling:
                            // FightNum 4 gives 4 + 3 = 7 > 6 and is blocked. FightNum 3 reaches
                            // exactly 6 and goes on to the TaofaHuifu check against TaofaHuifuMax
                            // plus the VIP addend.
                            if (GameDataMng.UserInfo.FightNum + TaoFaResumeNum > TaoFaMaxNum)
                            {
                                btnCallBack = delegate()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("TAO_FA_MAN"), 2.5f);
                                    UpdateData(GetScrollList().ScrollPosition);
                                };
                            }
                            else
                            {
                                int taoFaMaxNum = GameDataMng.GameInfo.TaofaHuifuMax + vip.TaofaHuifuMaxAddend;
                                if (GameDataMng.UserInfo.TaofaHuifu >= taoFaMaxNum)
                                {
                                    btnCallBack = delegate()
                                    {
                                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("TAO_FA_LING_DAO_SHANG_XIAN"), 2.5f);
                                        UpdateData(GetScrollList().ScrollPosition);
                                    };
                                }
                            }
                            break;
                        case (int)DaoJuID.Gai_Ming_Ka:
                            // Always gets a callback, which opens ChangeNamePage under the parent
                            // page; CreatShiYongBtn keeps this one ungrayed, and the page's
                            // EndAction refreshes this list.
                            btnCallBack = delegate()
                            {
                                ChangeNamePage page = MyPanelBase.CreatePanel<ChangeNamePage>(PageBase.getParentPage(gameObject).transform, new Vector3(0, 0, -290));
                                page.EndAction = delegate()
                                {
                                    UpdateData(GetScrollList().ScrollPosition);
                                };
                            };
                            break;
                        default:
                            break;
                    }
                    break;
            }

            CreatShiYongBtn(btnCallBack);
            // The continuous-use button gets the same callback, so a blocked item produces two
            // grayed buttons.
            if (itemInfo.LianxuUse == 1) CreatLianxuShiYongBtn(btnCallBack);
        }
    }

    /// <summary>
    /// Handles three cases. A blocking callback gets a grayed button wired to it. A null callback
    /// is replaced with a request to use one item. The Gai_Ming_Ka callback gets a normal button.
    /// </summary>
    void CreatShiYongBtn(System.Action btnCallBack)
    {
        if ((btnCallBack != null) && (itemInfo.ID != (int)DaoJuID.Gai_Ming_Ka))
        {
            ShiYongBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(40, -15, -2), btnCallBack, 
                edStr.Inst.GetStr("SHI_YONG"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            ShiYongBtn.SetGray();
        }
        else
        {
            if (btnCallBack == null)
                btnCallBack = delegate() { WebRequestHelper.ItemShiyongBtn(itemInfo.ID, 1, ShiYongBtnCallBack); };
            ShiYongBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(40, -15, -2), btnCallBack,
                edStr.Inst.GetStr("SHI_YONG"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }
    }

    /// <summary>
    /// Sets how many items one press uses: itemNum capped at 10, so 25 owned gives 10 and 6 owned
    /// gives 6. For a mapped chest, itemNum is first lowered to the matched item's count, so 14
    /// chests with 6 matched items gives 6.
    /// </summary>
    void CreatLianxuShiYongBtn(System.Action btnCallBack)
    {
        int itemNumUsed;

        if (itemInfo.Type == ItemType.BAO_XIANG)
        {
            int ownedJinpaiNum = 0;
            // Chests missing from DaoJuMatchDic keep their own count; this
            // assigns to the field itemNum, which the count text has already shown.
            DaoJuID keyId;
            if (DaoJuMatchDic.TryGetValue((DaoJuID)itemInfo.ID, out keyId))
            {
                GameDataMng.UserInfo.userItem.TryGetValue((int)keyId, out ownedJinpaiNum);
                if (ownedJinpaiNum < itemNum) itemNum = ownedJinpaiNum;
            }
        }

        if (itemNum >= 10)
        {
            itemNumUsed = 10;
        }
        else
        {
            itemNumUsed = itemNum;
        }

        if (btnCallBack == null)
        {
            // The lambda captures the local itemNumUsed, so the request sends the amount computed
            // when the button was built.
            btnCallBack = delegate() { WebRequestHelper.ItemShiyongBtn(itemInfo.ID, itemNumUsed, ShiYongBtnCallBack); };
            TexButton LianxuShiYongBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-7, -15, -2), btnCallBack,
                string.Format(edStr.Inst.GetStr("LIANXU_SHIYONG"), itemNumUsed.ToString()), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }
        else
        {
            TexButton LianxuShiYongBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-7, -15, -2), btnCallBack,
                string.Format(edStr.Inst.GetStr("LIANXU_SHIYONG"), itemNumUsed.ToString()), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            // Any non-null callback, the Gai_Ming_Ka one included, produces a grayed button here.
            LianxuShiYongBtn.SetGray();
        }
    }

    /// <summary>
    /// Must be called before Start2 runs, since Start2 here and in the base class read itemInfo,
    /// and this class also reads itemNum.
    /// </summary>
    public void SetCardIDInfo(OneItemInfo itemInfo, int itemNum, System.Action<float> UpdateData)
    {
        this.itemInfo = itemInfo;
        this.itemNum = itemNum;
        this.UpdateData = UpdateData;
    }

    /// <summary>
    /// An ID the user does not own reads as 0, because TryGetValue outputs the default value on a
    /// miss.
    /// </summary>
    int YaoShiNum(int yaoShiId)
    {
        int num = 0;
        GameDataMng.UserInfo.userItem.TryGetValue(yaoShiId, out num);
        return num;
    }

    /// <summary>
    /// Handles the reply to ItemShiyongBtn. The list is refreshed first on every reply. A "result"
    /// of "Succeed" then shows a tip or reward panels chosen by item ID, and any other result adds
    /// nothing more.
    /// </summary>
    void ShiYongBtnCallBack(JsonData msg)
    {
        int num = 0;
        GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out num);

        PageBase page = PageBase.getParentPage(gameObject);

        UpdateData(GetScrollList().ScrollPosition);

        // Any KeyNotFoundException raised inside this block sends control to the card-result
        // branch below, which reads "ID" from the message instead.
        try
        {
            if (((string)msg["result"]).Equals("Succeed"))
            {
                switch (itemInfo.ID)
                {
                    case (int)DaoJuID.Ji_Tui:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("TI_LI_SHI_YONG_TIP"), 2.5f);
                        UpdateData(GetScrollList().ScrollPosition);
                        break;
                    case (int)DaoJuID.Xing_Jun_Ling:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("JUN_LING_SHI_YONG_TIP"), 2.5f);
                        UpdateData(GetScrollList().ScrollPosition);
                        break;
                    case (int)DaoJuID.Jing_Ji_Zhuang:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("JUN_LING_ZHUANG_SHI_YONG_TIP"), 2.5f);
                        UpdateData(GetScrollList().ScrollPosition);
                        break;
                    case (int)DaoJuID.Tao_Fa_Ling:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("TAO_FA_LING_SHI_YONG_TIP"), 2.5f);
                        UpdateData(GetScrollList().ScrollPosition);
                        break;
                    case (int)DaoJuID.ChaipuBaoxiang:
                        cBaoXiang pageBaoXiang;
                        // ChaipuBaoxiang alone reads UpdateMsg as a single reward shown in one
                        // panel.
                        pageBaoXiang = MyPanelBase.CreatePanel<cBaoXiang>(page.transform, new Vector3(0, 0, -365));
                        bagReward temp = GameDataMng.JsonToObject<bagReward>(msg["UpdateMsg"], true);
                        pageBaoXiang.SetData(temp);
                        break;
                    default:
                        // Other successful items read UpdateMsg as rewards keyed by int, and the
                        // key order sets the order in which CreateCBaoXiang shows them.
                        Dictionary<int, bagReward> bagRewardList = GameDataMng.JsonToObject<Dictionary<int, bagReward>>(msg["UpdateMsg"]);
                        List<int> buffer = new List<int>(bagRewardList.Keys);
                        CreateCBaoXiang(page.gameObject, buffer, bagRewardList);
                        break;
                }
            }
        }
        catch (KeyNotFoundException)
        {
            // ZHAO_MU_LING items show the cards as Card_Ten and every other type as Shred. Either
            // way, the callback passed to SetData calls SetBtnDaoJu with the current scroll
            // position.
            if (itemInfo.Type == ItemType.ZHAO_MU_LING)
            {
                Dictionary<int, int> cardIDBuffer = GameDataMng.JsonToObject<Dictionary<int, int>>(msg["ID"]);
                List<int> buffer = new List<int>(cardIDBuffer.Values);
                PagesRoot.CreatePageAtRoot<GainCardInfoUI>().SetData(GainCardInfoType.Card_Ten, buffer, delegate()
                {
                    MainMenuMeths.Inst.SetBtnDaoJu(GetScrollList().ScrollPosition);
                });
            }
            else
            {
                Dictionary<int, int> cardIDBuffer = GameDataMng.JsonToObject<Dictionary<int, int>>(msg["ID"]);
                List<int> buffer = new List<int>(cardIDBuffer.Values);
                PagesRoot.CreatePageAtRoot<GainCardInfoUI>().SetData(GainCardInfoType.Shred, buffer, delegate()
                {
                    MainMenuMeths.Inst.SetBtnDaoJu(GetScrollList().ScrollPosition);
                });
            }
        }
    }

    /// <summary>
    /// Shows rewards one panel at a time. Each panel gets a callback that calls this method again
    /// with the same list, and the shown key is removed right after. With keys [5, 9], the first
    /// call shows 5 and leaves [9], the next call shows 9 and leaves [], and the call after that
    /// does nothing.
    /// </summary>
    public static void CreateCBaoXiang(GameObject parent, List<int> buffer, Dictionary<int, bagReward> bagRewardList)
    {
        if (buffer.Count > 0)
        {
            cBaoXiang pageBaoXiang = MyPanelBase.CreatePanel<cBaoXiang>(parent.transform, new Vector3(0, 0, -365));
            pageBaoXiang.SetData(bagRewardList[buffer[0]], delegate()
            {
                CreateCBaoXiang(parent, buffer, bagRewardList);
            });
            buffer.RemoveAt(0);
        }
    }

    /// <summary>
    /// Adds the matched item's icon and a count text, then returns null (use allowed) when that
    /// count is above 0, or a tip callback when it is 0. A chest ID missing from DaoJuMatchDic is
    /// logged and also returns null, which leaves the count text at "0".
    /// </summary>
    System.Action ConditionsOfBaoXiang()
    {
        Goblin.CreateSimple(transform, new Vector3(-47, 17, -3), "DaoJu/" + itemInfo.Image + "YaoShi");
        SpriteText numYaoShiBuText = ComUICtrl.CreatText(gameObject, new Vector3(-40, 18, -4), "numYaoShiText",
                "0", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        try
        {
            int yaoShiNum = YaoShiNum((int)DaoJuMatchDic[(DaoJuID)itemInfo.ID]);
            if (yaoShiNum > 0)
            {
                numYaoShiBuText.Text = yaoShiNum.ToString();
            }
            else
            {
                return delegate()
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("YAO_SHI_BU_ZU"), 2.5f);
                    UpdateData(GetScrollList().ScrollPosition);
                };
            }
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("Wrong itemType.Please try to add its ID and its key's ID in DaoJuMatchDic");
        }
        return null;
    }

    /// <summary>
    /// Returns a callback only when owned cards have reached MaxCardNum. It opens a NoEnoughGold
    /// dialog positioned by negating the parent's local position. The dialog's confirm action
    /// destroys this component and calls SetBtnCardChuShou.
    /// </summary>
    System.Action ConditionsOfZhaoMuLing()
    {
        string kapaiNum = GameDataMng.UserInfo.ownCards.Count.ToString();
        string kapaiMaxNum = GameDataMng.UserInfo.MaxCardNum.ToString();
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            return delegate()
            {
                Transform tran = transform.parent.transform;
                MyPanelBase.CreatePanel<NoEnoughGold>(tran, new Vector3(-tran.localPosition.x, -tran.localPosition.y+17.8f, -460)).SetData(
                    gbd_XinShou.BoxWithoutTitle, edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG"), delegate()
                    {
                        Destroy(this);
                        MainMenuMeths.Inst.SetBtnCardChuShou();
                    }, null, edStr.Inst.GetStr("QIAN_SAN") + edStr.Inst.GetStr("WU_JIANG"), edStr.Inst.GetStr("FAN_HUI"));
            };
        }
        return null;
    }
}
