/*
 * Lists the player's equipment in a scroll list with three filter tabs (all, attack, defense) and
 * lets rows be ticked for selling. Start builds texts and buttons, then fills the list from
 * OwnEquip, and each tab refills it from its own ID list in GameDataMng.UserInfo. Filling creates
 * one EquipListItemControll row per ID and then attaches a toggle button to each row, wiring the
 * row's setButtonSelectFuc and getButtonSelectFuc to it. The sell button gathers ticked IDs into
 * the static MainMenuMeths.equipSoldCards list and shows a tip when none are ticked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EquipInfoUI : PageBase
{
    public UIScrollList equipList;
    public GameObject equipListItem;
    public GameObject mainPlayerInfo;
    public GameObject Btn_Select;
    /// <summary>
    /// 放置法宝属性底部的info_DaoJuXinXi
    /// </summary>
    public GameObject downListObj;

    private UIButton Btn_All;
    private UIButton Btn_Attack;
    private UIButton Bnt_Defense;
    private UIButton Btn_sold;

    public override void Start()
    {
        base.Start();
        CreatTextInfo();
        CreatButtonInfo();
        SetEquipListInfo(GameDataMng.UserInfo.OwnEquip);
        // Same tab pattern as in every tab handler: enable all three tabs, then disable the
        // current one so it reads as selected and can't be pressed again.
        Btn_All.controlIsEnabled = true;
        Btn_Attack.controlIsEnabled = true;
        Bnt_Defense.controlIsEnabled = true;
        Btn_All.controlIsEnabled = false;
    }

    void CreatButtonInfo()
    {
        Btn_All = ComUICtrl.CreatBtn(gameObject, new Vector3(-35, 60, 0), "ComBtn_Tag", () =>
        {
            SetEquipListInfo(GameDataMng.UserInfo.OwnEquip);
            Btn_All.controlIsEnabled = true;
            Btn_Attack.controlIsEnabled = true;
            Bnt_Defense.controlIsEnabled = true;
            Btn_All.controlIsEnabled = false;
        }, "Btn_AllEquip", edStr.Inst.GetStr("EQUIP_ALL"));

        Btn_Attack = ComUICtrl.CreatBtn(gameObject, new Vector3(0, 60, 0), "ComBtn_Tag", () =>
                                        {
                                            SetEquipListInfo(GameDataMng.UserInfo.AttackEquip);
                                            Btn_All.controlIsEnabled = true;
                                            Btn_Attack.controlIsEnabled = true;
                                            Bnt_Defense.controlIsEnabled = true;
                                            Btn_Attack.controlIsEnabled = false;
                                        }, "Btn_AttackEquip", edStr.Inst.GetStr("EQUIP_ATTACKWEAPON"));

        Bnt_Defense = ComUICtrl.CreatBtn(gameObject, new Vector3(35, 60, 0), "ComBtn_Tag", () =>
                                         {
                                             SetEquipListInfo(GameDataMng.UserInfo.DefenseEquip);
                                             Btn_All.controlIsEnabled = true;
                                             Btn_Attack.controlIsEnabled = true;
                                             Bnt_Defense.controlIsEnabled = true;
                                             Bnt_Defense.controlIsEnabled = false;
                                         }, "Btn_DefenseEquip", edStr.Inst.GetStr("EQUIP_DEFENSEWEAPON"));

        //出售
        Btn_sold = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -75, -5f), "CommonBtnUI/bigbotton", () => { SoldEquip(); }, edStr.Inst.GetStr("EQUIP_SOLD"));
    }

    void CreatTextInfo()
    {
        SpriteText tips = ComUICtrl.CreatText(gameObject, new Vector3(-35, 71, 0), "Tips", edStr.Inst.GetStr("EQUIPINFO_TIPS"), Color.white, FontSize.MID);  //装备法宝提示

        SpriteText equipNum = ComUICtrl.CreatText(gameObject, new Vector3(0, 50, 0), "EquipNum", edStr.Inst.GetStr("EQUIP_NUM"), Color.white, FontSize.MID);

        // Shows the number of entries in cardEquips over a fixed 30, read once at start; tab
        // switches do not refresh it.
        SpriteText Num = ComUICtrl.CreatText(gameObject, new Vector3(20, 50, 0), "EquipNum", GameDataMng.UserInfo.cardEquips.Count + "/" + 30, Color.white, FontSize.MID);

        SpriteText SelectAll = ComUICtrl.CreatText(gameObject, new Vector3(35, 50, 0), "SelectAll", edStr.Inst.GetStr("EQUIP_SELECTALL"), Color.white, FontSize.MID);
    }

    /// <summary>
    /// Each int in _EquipList is used as a key into cardEquips, so a missing key throws. The list
    /// is cleared before refilling, and select buttons are attached only after every row is added.
    /// </summary>
    void SetEquipListInfo(List<int> _EquipList)
    {
        equipList.ClearList(true);
        foreach (var item in _EquipList)
        {
            GameObject equipObj = Instantiate(equipListItem) as GameObject;
            var equipListItemControll = equipObj.GetComponent<EquipListItemControll>();
            // SetEquipIDInfo defers storing the record until the row's Start2, while the other
            // three calls build the head icon and texts immediately.
            equipListItemControll.SetEquipIDInfo(GameDataMng.UserInfo.cardEquips[item]);
            equipListItemControll.SetEquipHeadInfo(GameDataMng.UserInfo.cardEquips[item]);
            equipListItemControll.CreatTextInfo(GameDataMng.UserInfo.cardEquips[item]);
            equipListItemControll.CreatOtherInfo(GameDataMng.UserInfo.cardEquips[item]);
            equipList.AddItem(equipObj);
        }
        AddSelectBtn();
    }

    /// <summary>
    /// 添加法宝选择按钮
    /// </summary>
    void AddSelectBtn()
    {
        for (var i = 0; i < equipList.Count; i++)
        {
            // Rows that are not EquipListItemControll get no select button.
            EquipListItemControll equipControll = equipList.GetItem(i) as EquipListItemControll;
            if (equipControll == null)
            {
                continue;
            }

            GameObject btnSlelctObj = Instantiate(Btn_Select) as GameObject;
            btnSlelctObj.transform.parent = equipControll.transform;
            // The toggle sits at local (55, -10, -5) on the row, in front of it on z.
            btnSlelctObj.transform.localPosition = new Vector3(55, -10, -5f);
            btnSlelctObj.transform.localRotation = Quaternion.identity;
            btnSlelctObj.transform.localScale = Vector3.one;
            UIStateToggleBtn Btn_SelectControll = btnSlelctObj.GetComponent<UIStateToggleBtn>();
            Btn_SelectControll.ButtonCallBack = () =>
            {
                MyDebug.Log("AddSelectBtn++++++");
            };
            // The closures capture this row's toggle, so each row reads and sets only its own
            // button: state 1 is selected, state 0 is not.
            equipControll.setButtonSelectFuc = (select) =>
            {
                if (select)
                {
                    Btn_SelectControll.SetToggleState(1);
                }
                else
                {
                    Btn_SelectControll.SetToggleState(0);
                }
            };

            equipControll.getButtonSelectFuc = () =>
            {
                // Any state other than 0 counts as selected.
                return Btn_SelectControll.StateNum == 0 ? false : true;
            };
            equipControll.AddChild(btnSlelctObj);
        }
    }

    //批量操作
    public void IsStrengthenMuliSelect()
    {
        // equipSoldCards is rebuilt from scratch on every call and ends up holding the IDs of rows
        // whose toggle reports selected.
        MainMenuMeths.equipSoldCards.Clear();

        for (var i = 0; i < equipList.Count; i++)
        {
            EquipListItemControll equipControll = equipList.GetItem(i).gameObject.GetComponent<EquipListItemControll>();
            if (equipControll != null)
            {
                // Rows without a select button (getter still null) are skipped.
                if (equipControll.getButtonSelectFuc != null && equipControll.getButtonSelectFuc())
                {
                    int middleID = equipControll.oneEquipInfo.ID;
                    MainMenuMeths.equipSoldCards.Add(middleID);
                }
            }
        }
    }

    void SoldEquip()
    {
        IsStrengthenMuliSelect();
        // With nothing selected the player gets the EQUIPINFO_CHOSEEQUIP tip; otherwise the IDs
        // are left in equipSoldCards.
        if (MainMenuMeths.equipSoldCards.Count <= 0)
        {
            string tip = edStr.Inst.GetStr("EQUIPINFO_CHOSEEQUIP");
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(tip);
        }
    }
}
