/*
 * Builds an equipment page with a tip label, three filter tabs and a scroll list of equipment
 * rows. Start creates the label and tabs, then fills the list from the player's full equipment id
 * list. Each tab refills the list from a different id list held in GameDataMng.UserInfo and
 * disables itself to mark the active filter. Each row gets two image buttons, and clicking either
 * one stores that row's equipment id in MainMenuMeths.strengthenMainEquip.
 */
using UnityEngine;

public class MainEquipSelectUIMeths : PageBase {

    public UIScrollList equipList;
    public GameObject equipListItem;
    public GameObject downListObj;
    public GameObject mainPlayerInfo;

    UIButton Btn_All;
    UIButton Btn_Attack;
    UIButton Bnt_Defense;

	/// <summary>
	/// CreatButtonInfo must run before the tab fields are used below, since it assigns them.
	/// Enabling all three tabs and then disabling one leaves All as the active, non-clickable tab.
	/// </summary>
	public override void Start () {
		base.Start ();
        CreatTextInfo();
        CreatButtonInfo();
        SetEquipListInfo(GameDataMng.UserInfo.OwnEquip);
        Btn_All.controlIsEnabled = true;
        Btn_Attack.controlIsEnabled = true;
        Bnt_Defense.controlIsEnabled = true;
        Btn_All.controlIsEnabled = false;
	}
    void CreatButtonInfo()
    {
        // Each tab handler follows one pattern: rebuild the list, enable all three tabs, then
        // disable the one just clicked. The order matters, because enabling last would leave the
        // pressed tab clickable. The lambdas read the fields at click time, so they can refer to
        // tabs that are created after them.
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
    /// Rebuilds the scroll list from scratch for the given ids. ClearList(true) runs first so that
    /// switching tabs replaces the rows instead of appending to them. Every id must be valid for
    /// indexing UserInfo.cardEquips, which each row lookup uses.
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
            // Copies the loop id into a per-iteration local so each row's click handler stores its
            // own row's id, however the loop variable is scoped.
            int equipIdTemp = eq_id;
            ComUICtrl.CreateImageButton(tempObj.gameObject, new Vector3(45f, -5f, -5f), "CommonBtnUI/bigbotton",()=> {
                MainMenuMeths.strengthenMainEquip = equipIdTemp;
            }, edStr.Inst.GetStr("XUN_LIAN"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            
            string equipCardName = string.Empty;
            // A CardID of 0 is read as no card holding this equipment, which gives the NOCARD
            // text. Any other value indexes UserInfo.cards to show the holder's Name.
            if (GameDataMng.UserInfo.cardEquips[eq_id].CardID != 0) {
                equipCardName = GameDataMng.UserInfo.cards[GameDataMng.UserInfo.cardEquips[eq_id].CardID].Name ;
            }
            else
            {
                equipCardName = edStr.Inst.GetStr("NOCARD");
            }
            ImageButton tempbtn = ComUICtrl.CreateImageButton(tempObj, new Vector3(50f, 8f, -5f), "CommonBtnUI/bigbotton", ()=> {
                MainMenuMeths.strengthenMainEquip = equipIdTemp;
            }, equipCardName, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            // Disabled so the card-name button serves as a label rather than an action.
            tempbtn.controlIsEnabled = false;
            equipList.AddItem(tempObj);
        }
    }
}
