/*
 * Builds the page used to choose equipment for a card, driven by MainMenuMeths.equipCardID, where
 * -1 means no card is chosen. Start adds a card panel, plus a choose-card button when no card is
 * chosen, then a tip label and three filter tabs, and fills the scroll list from the player's full
 * equipment list. When a card is chosen, each row gets a button that sends a wear or takeOff
 * request to cardEquipOption. Which one depends on whether the card's Equip1 or Equip2 already
 * holds that equipment. A successful reply calls MainMenuMeths.Inst.SetBtnWearEquip.
 */
using UnityEngine;

public class SelectEquipUIMeths : PageBase {

    public UIScrollList equipList;
    public GameObject equipListItem;
    public GameObject Btn_Select;
    public GameObject downListObj;
    public GameObject zhuKaObj;

    int mainCardId = 0;
    int equipId = 0;

    UIButton Btn_SelectMainCard;

    UIButton Btn_All;
    UIButton Btn_Attack;
    UIButton Bnt_Defense;

	/// <summary>
	/// Call order matters: CreatButtonInfo assigns the tab fields used right after it. Enabling all
	/// tabs and then disabling one marks All as the active tab.
	/// </summary>
	public override void Start () {
		base.Start ();
        CreatSelectCardInfo();
        CreatTextInfo();
        CreatButtonInfo();
        SetEquipListInfo(GameDataMng.UserInfo.OwnEquip);
        Btn_All.controlIsEnabled = true;
        Btn_Attack.controlIsEnabled = true;
        Bnt_Defense.controlIsEnabled = true;
        Btn_All.controlIsEnabled = false;
	}
    void CreatSelectCardInfo()
    {
        
        // -1 is the no-card state, and only then is the extra choose-card button added. The panel
        // itself is instantiated and placed the same way in both branches.
        if (MainMenuMeths.equipCardID == -1)
        {
            GameObject cardTempObj = Instantiate(zhuKaObj) as GameObject;
            // Parenting first and then setting local position, rotation and scale places the panel
            // at (0, 81, -5) relative to this page, with the page's own orientation and size.
            cardTempObj.transform.parent = gameObject.transform;
            cardTempObj.transform.localPosition = new Vector3(0f, 81f, -5f);
            cardTempObj.transform.localRotation = Quaternion.identity;
            cardTempObj.transform.localScale = Vector3.one;
            Btn_SelectMainCard = ComUICtrl.CreateImageButton(gameObject, new Vector3(-45f, 0, -5f), "CommonBtnUI/bigbotton", () => { MainMenuMeths.Inst.SetBtnCardChuShou(); }, edStr.Inst.GetStr("SELECT_ZHUJIANG"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }
        else
        {
            GameObject cardTempObj = Instantiate(zhuKaObj) as GameObject;
            cardTempObj.transform.parent = gameObject.transform;
            cardTempObj.transform.localPosition = new Vector3(0f, 81f, -5f);
            cardTempObj.transform.localRotation = Quaternion.identity;
            cardTempObj.transform.localScale = Vector3.one;
        }
    }
    void CreatButtonInfo()
    {
        // Each tab handler rebuilds the list, re-enables all three tabs and disables the one
        // clicked. The lambdas read the tab fields at click time, so they work even though the
        // later tabs are assigned after this one.
        Btn_All = ComUICtrl.CreatBtn(gameObject, new Vector3(-35f, 55f, 0f), "ComBtn_Tag", () =>
        {
            SetEquipListInfo(GameDataMng.UserInfo.OwnEquip);
            Btn_All.controlIsEnabled = true;
            Btn_Attack.controlIsEnabled = true;
            Bnt_Defense.controlIsEnabled = true;
            Btn_All.controlIsEnabled = false;
        }, "Btn_AllEquip", edStr.Inst.GetStr("EQUIP_ALL"));
        Btn_Attack = ComUICtrl.CreatBtn(gameObject, new Vector3(0f, 55f, 0f), "ComBtn_Tag", () =>
        {
            SetEquipListInfo(GameDataMng.UserInfo.AttackEquip);
            Btn_All.controlIsEnabled = true;
            Btn_Attack.controlIsEnabled = true;
            Bnt_Defense.controlIsEnabled = true;
            Btn_Attack.controlIsEnabled = false;
        }, "Btn_AttackEquip", edStr.Inst.GetStr("EQUIP_ATTACKWEAPON"));
        Bnt_Defense = ComUICtrl.CreatBtn(gameObject, new Vector3(35f, 55f, 0f), "ComBtn_Tag", () =>
        {
            SetEquipListInfo(GameDataMng.UserInfo.DefenseEquip);
            Btn_All.controlIsEnabled = true;
            Btn_Attack.controlIsEnabled = true;
            Bnt_Defense.controlIsEnabled = true;
            Bnt_Defense.controlIsEnabled = false;
        }, "Btn_DefenseEquip", edStr.Inst.GetStr("EQUIP_DEFENSEWEAPON"));
    }
    void CreatTextInfo()
    {
        ComUICtrl.CreatText(gameObject, new Vector3(-35f, 71f, -5f), "Tips",edStr.Inst.GetStr("SELECTEQUIPINFO_TIPS"),Color.white,FontSize.MID,SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Left,100,0f);
    }
    /// <summary>
    /// Clears the list with ClearList(true) before adding rows, so each tab switch replaces the
    /// rows. Every id must be valid for indexing UserInfo.cardEquips. With no card chosen
    /// (equipCardID == -1), rows get only the card-name label and no wear or remove button.
    /// </summary>
    void SetEquipListInfo(System.Collections.Generic.List<int> _EquipList)
    {
        equipList.ClearList(true);

        foreach (var eq_id in _EquipList)
        {
            GameObject tempObj = Instantiate(equipListItem) as GameObject;
            EquipListItemControll listItemTemp = tempObj.GetComponent<EquipListItemControll>();
            listItemTemp.SetEquipIDInfo(GameDataMng.UserInfo.cardEquips[eq_id]);
            listItemTemp.SetEquipHeadInfo(GameDataMng.UserInfo.cardEquips[eq_id]);
            listItemTemp.CreatTextInfo(GameDataMng.UserInfo.cardEquips[eq_id]);
            listItemTemp.CreatOtherInfo(GameDataMng.UserInfo.cardEquips[eq_id]);

            string equipCardName = string.Empty;
            // CardID 0 is read as no card holding this equipment, which gives the NOCARD text. Any
            // other value indexes UserInfo.cards to show the holder's Name.
            if (GameDataMng.UserInfo.cardEquips[eq_id].CardID != 0)
            {
                equipCardName = GameDataMng.UserInfo.cards[GameDataMng.UserInfo.cardEquips[eq_id].CardID].Name;
            }
            else
            {
                equipCardName = edStr.Inst.GetStr("NOCARD");
            }
            // This button is disabled at once and serves as a label; its handler only logs the
            // name.
            ImageButton tempbtn1 = ComUICtrl.CreateImageButton(tempObj, new Vector3(50f, 8f, -5f), "CommonBtnUI/bigbotton", () => {MyDebug.Log(equipCardName); }, equipCardName, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            tempbtn1.controlIsEnabled = false;


            // A per-iteration copy of the id used for the comparison below. The request handlers
            // instead read listItemTemp.oneEquipInfo.ID, which is also per row because
            // listItemTemp is declared inside the loop.
            int equipIdTemp = eq_id;
            if (MainMenuMeths.equipCardID != -1) {
                // The row gets a remove button if the chosen card's Equip1 or Equip2 equals this
                // id, and an equip button otherwise. Example: with Equip1 = 12 and Equip2 = 30,
                // row 12 shows REMOVE and row 15 shows EQUIP.
                if (equipIdTemp == GameDataMng.UserInfo.cards[MainMenuMeths.equipCardID].Equip1
                    || equipIdTemp == GameDataMng.UserInfo.cards[MainMenuMeths.equipCardID].Equip2)
                {
                    ComUICtrl.CreateImageButton(tempObj.gameObject, new Vector3(45f, -5f, -5f), "CommonBtnUI/bigbotton", () => 
                    {
                        // Both ids are read when the button is clicked, so the request carries the
                        // card chosen at that moment and this row's equipment id. The name/value
                        // pairs give the action, the card and the equipment.
                        int equip_id = listItemTemp.oneEquipInfo.ID;
                        int card_id = MainMenuMeths.equipCardID;
                        string wear = "takeOff";
                        WebRequest cardRequest = new WebRequest("userCardEquip", "cardEquipOption",
                        EquipTakeOffMsgCallBack,
                        "EquipType", wear.ToString(), "CardID", card_id.ToString(), "EquipID", equip_id.ToString());
                        
                    }, edStr.Inst.GetStr("REMOVE"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);                
                }
                else
                {
                    ComUICtrl.CreateImageButton(tempObj.gameObject, new Vector3(45f, -5f, -5f), "CommonBtnUI/bigbotton", () =>
                    {
                        int equip_id = listItemTemp.oneEquipInfo.ID;
                        int card_id = MainMenuMeths.equipCardID;
                        string wear = "wear";
                        WebRequest cardRequest = new WebRequest("userCardEquip", "cardEquipOption",
                        EquipWearMsgCallBack,
                        "EquipType", wear.ToString(), "CardID", card_id.ToString(), "EquipID", equip_id.ToString());
                        
                    }, edStr.Inst.GetStr("EQUIP"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
                }
            }
           
            equipList.AddItem(tempObj);
        }
    }
    /// <summary>
    /// Walks the rows already in the list and adds the same remove-or-equip button that
    /// SetEquipListInfo adds, with identical request parameters. It returns at once when no card is
    /// chosen. It skips any item that GetItem does not yield as an EquipListItemControll.
    /// </summary>
    void AddEquipAndRemoveBtn()
    {
        if(MainMenuMeths.equipCardID == -1)
            return;

        for (int i = 0; i < equipList.Count; i++)
        {
            EquipListItemControll listitem = equipList.GetItem(i) as EquipListItemControll;
            if (listitem == null)
                continue;
            if (listitem.oneEquipInfo.ID == GameDataMng.UserInfo.cards[MainMenuMeths.equipCardID].Equip1
                || listitem.oneEquipInfo.ID == GameDataMng.UserInfo.cards[MainMenuMeths.equipCardID].Equip2)
            {
                ComUICtrl.CreateImageButton(listitem.gameObject, new Vector3(45f, -5f, -5f), "CommonBtnUI/bigbotton", () =>
                {
                    int equip_id = listitem.oneEquipInfo.ID;
                    int card_id = MainMenuMeths.equipCardID;
                    string wear = "takeOff";
                    WebRequest cardRequest = new WebRequest("userCardEquip", "cardEquipOption",
                    EquipTakeOffMsgCallBack,
                    "EquipType", wear.ToString(), "CardID", card_id.ToString(), "EquipID", equip_id.ToString());
                   
                }, edStr.Inst.GetStr("REMOVE"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            }
            else
            {
                ComUICtrl.CreateImageButton(listitem.gameObject, new Vector3(45f, -5f, -5f), "CommonBtnUI/bigbotton", () =>
                {
                    int equip_id = listitem.oneEquipInfo.ID;
                    int card_id = MainMenuMeths.equipCardID;
                    string wear = "wear";
                    WebRequest cardRequest = new WebRequest("userCardEquip", "cardEquipOption",
                    EquipWearMsgCallBack,
                    "EquipType", wear.ToString(), "CardID", card_id.ToString(), "EquipID", equip_id.ToString());
                    
                }, edStr.Inst.GetStr("EQUIP"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            }
        }
    }
    /// <summary>
    /// Only a result of Succeed triggers MainMenuMeths.Inst.SetBtnWearEquip; any other result
    /// leaves the page as it is. Both callbacks react the same way, so take-off and wear differ
    /// only in the request they follow.
    /// </summary>
    void EquipTakeOffMsgCallBack(LitJson.JsonData msg)
    {
        if ((string)msg["result"] == "Succeed")
        {
            MainMenuMeths.Inst.SetBtnWearEquip();
        }
    }
    void EquipWearMsgCallBack(LitJson.JsonData msg)
    {
        if ((string)msg["result"] == "Succeed")
        {
            MainMenuMeths.Inst.SetBtnWearEquip();
        }
    }
}
