/*
 * Shows a confirmation page for selling the equipment ids in MainMenuMeths.equipSoldCards. Start
 * first totals their prices into AllSoldeValue. It then builds a player-info panel, labels for
 * current gold, the sale total and gold after the sale, two buttons, and a list of the equipment
 * being sold. Confirming joins the ids into a comma-separated string and sends it to
 * cardEquipSell. Cancelling, or a Succeed reply, calls MainMenuMeths.Inst.SetBtnSoldEquip.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class SoldEquipInfoUIMeths : PageBase {

    public GameObject equipListItem;
    public UIScrollList soldEquipList;
    public GameObject mainPlayerInfo;

    /// <summary>
    /// Sum of the sale prices, computed once in Start and read by CreatTextInfo, so the summing
    /// loop must run before the labels are built.
    /// </summary>
    private int AllSoldeValue = 0;

	public override void Start () {
		base.Start ();


        foreach (int soldequipid in MainMenuMeths.equipSoldCards)
        {
            // Each price comes from the GameInfo.CardEquip table indexed by the owned equipment's
            // OrgEquipID, not from the owned entry itself. Example: two items whose entries are
            // priced 100 and 250 give 350.
            AllSoldeValue += GameDataMng.GameInfo.CardEquip[GameDataMng.UserInfo.cardEquips[soldequipid].OrgEquipID].Price;
        }

        CreatMainPlayerInfo();
        CreatTextInfo();
        CreatButtonInfo();
        SetEquipListInfo(MainMenuMeths.equipSoldCards);
	}
    void CreatMainPlayerInfo()
    {
        GameObject MainCardObj = Instantiate(mainPlayerInfo) as GameObject;
        MainCardObj.transform.parent = transform;
        MainCardObj.transform.localPosition = new Vector3(0f, 0f, -5f);
        MainCardObj.transform.localRotation = Quaternion.identity;
        MainCardObj.transform.localScale = Vector3.one;
    }
    void CreatTextInfo()
    {
        ComUICtrl.CreatText(gameObject, new Vector3(-35f, 71f, 0f), "Tips", edStr.Inst.GetStr("SOLDEQUIPINFO_TIPS"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        ComUICtrl.CreatText(gameObject, new Vector3(-35f, -40f, 0f), "CurGold", edStr.Inst.GetStr("SOLDEQUIPINFO_CURGOLD"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(gameObject, new Vector3(5f, -40f, 0f), "CurGoldVaelue", GameDataMng.UserInfo.Gold.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        ComUICtrl.CreatText(gameObject, new Vector3(-35f, -48f, 0f), "SlodPrice", edStr.Inst.GetStr("SOLDEQUIPINFO_SLODPRICE"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(gameObject, new Vector3(5f, -48f, 0f), "SlodPriceValue", AllSoldeValue.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

        ComUICtrl.CreatText(gameObject, new Vector3(-35f, -56f, 0f), "AfterSlodGold", edStr.Inst.GetStr("SLODEQUIPINFO_AFTERSLODGOLDE"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Gold after the sale is current gold plus the total: with 1000 gold and the 350 above, it
        // shows 1350. This figure is computed locally for display only.
        ComUICtrl.CreatText(gameObject, new Vector3(5f, -56f, 0f), "AfterSlodGoldValue", (GameDataMng.UserInfo.Gold + AllSoldeValue).ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
    }
    void CreatButtonInfo()
    {
        ComUICtrl.CreatBtn(gameObject, new Vector3(-25f, -72f, 0f), "ComBtn_Tag", () =>
        {
            // The first id seeds the builder and each later id is prefixed with a comma, so [3, 7,
            // 9] becomes "3,7,9" with no trailing comma. This indexing needs at least one id in
            // the list.
            StringBuilder sSoldEquipAll = new StringBuilder(MainMenuMeths.equipSoldCards[0].ToString());
            for (int i = 1; i < MainMenuMeths.equipSoldCards.Count; i++)
            {
                sSoldEquipAll.Append("," + MainMenuMeths.equipSoldCards[i].ToString());
            }
            WebRequest cardRequest = new WebRequest("userCardEquip", "cardEquipSell", SoldEquipCallBack, "params", sSoldEquipAll.ToString());
        }, "Btn_QueDing", edStr.Inst.GetStr("QUE_DING"));
        ComUICtrl.CreatBtn(gameObject, new Vector3(25f, -72f, 0f), "ComBtn_Tag", () =>
        {
            MainMenuMeths.Inst.SetBtnSoldEquip();
        }, "Btn_QuXiao", edStr.Inst.GetStr("QU_XIAO"));
    }
    /// <summary>
    /// Only a Succeed result leaves the page through SetBtnSoldEquip; other results keep it open.
    /// Neither gold nor the sold ids are updated here.
    /// </summary>
    void SoldEquipCallBack(LitJson.JsonData msg)
    {
        if ((string)msg["result"] == "Succeed")
        {
            MainMenuMeths.Inst.SetBtnSoldEquip();
        }
    }
    /// <summary>
    /// Clears the list, then adds one row per id, so each lookup needs a valid index into
    /// UserInfo.cardEquips. Unlike the other equipment lists, these rows carry no buttons.
    /// </summary>
    void SetEquipListInfo(List<int> _soldEquipList)
    {
        soldEquipList.ClearList(true);

        foreach (var eq_id in _soldEquipList)
        {
            GameObject tempObj = Instantiate(equipListItem) as GameObject;
            EquipListItemControll listItemTemp = tempObj.GetComponent<EquipListItemControll>();          
            listItemTemp.SetEquipIDInfo(GameDataMng.UserInfo.cardEquips[eq_id]);
            listItemTemp.SetEquipHeadInfo(GameDataMng.UserInfo.cardEquips[eq_id]);
            listItemTemp.CreatTextInfo(GameDataMng.UserInfo.cardEquips[eq_id]);
            listItemTemp.CreatOtherInfo(GameDataMng.UserInfo.cardEquips[eq_id]);
 
            soldEquipList.AddItem(tempObj);
        }
    }
}
