/*
 * Selection page for the vice equipment used in a strengthen. It shows the main equipment with
 * confirm and cancel buttons, three filter tabs, the running gold cost and a scroll list of
 * candidate items. Candidates are the ids from the chosen inventory list, excluding the main
 * equipment, whose status is own. Each list item gets a toggle button whose state serves as its
 * selected flag, and toggling recounts the selection and updates the cost. Confirm rebuilds
 * MainMenuMeths.strengthenViceEquips from the toggles, then checks that it holds one to ten ids
 * and that the cost fits the user's gold, showing a tip when a check fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class ViceEquipSelectUIMeths : PageBase
{
    public UIScrollList equipList;
    public GameObject equipListItem;
    public GameObject Btn_Select;
    public GameObject downListObj;
    public GameObject mainEquipObj;

    private int equipStrengthenGold;
    private UIButton Btn_All, Btn_Attack, Bnt_Defense;
    private SpriteText Text_ExpandGoldValue;

    public override void Start()
    {
        base.Start();
        CreatSelectEquipInfo();
        CreatTextInfo();
        CreatButtonInfo();

        List<int> tempEquip = new List<int>();
        // Same filter as the All tab: the all-equipment list without the main item and without any
        // item whose status isn't own.
        foreach           (int tempId in         GameDataMng.UserInfo.OwnEquip)
        {
            if (tempId != MainMenuMeths.strengthenMainEquip && GameDataMng.UserInfo.cardEquips[tempId].Status == OneEquipInfo.EquipUseStatues.own)
            {
                tempEquip.Add(tempId);
            }
        }

        SetEquipListInfo(tempEquip);
        // All three tabs are enabled and then the active one is disabled, so the current tab can't
        // be pressed again while the others can.
        Btn_All.controlIsEnabled = true;
        Btn_Attack.controlIsEnabled = true;
        Bnt_Defense.controlIsEnabled = true;
        Btn_All.controlIsEnabled = false;

    }

    void CreatSelectEquipInfo()
    {
        GameObject obj = Instantiate(mainEquipObj) as GameObject;
        EquipListItemControll equipClick = obj.GetComponent<EquipListItemControll>();

        equipClick.SetEquipIDInfo(GameDataMng.UserInfo.cardEquips[MainMenuMeths.strengthenMainEquip]);
        equipClick.CreatTextInfo(GameDataMng.UserInfo.cardEquips[MainMenuMeths.strengthenMainEquip]);
        equipClick.SetEquipHeadInfo(GameDataMng.UserInfo.cardEquips[MainMenuMeths.strengthenMainEquip]);

        obj.transform.parent = gameObject.transform;
        obj.transform.localPosition = new Vector3(0, 85, -5);
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;

        // Confirm is placed on the page, while cancel below is parented to the main equipment
        // object, so its position is relative to that object.
        ComUICtrl.CreateImageButton(
            gameObject,
            new Vector3(50, -10, -5),
            "CommonBtnUI/bigbotton",
            delegate ()
            {
                StrengthenEquipConfirm();
            },
            edStr.Inst.GetStr("QUE_DING")
            );

        ComUICtrl.CreateImageButton(
            obj,
            new Vector3(15, -10, -5),
            "CommonBtnUI/bigbotton",
            delegate ()
            {
                MainMenuMeths.Inst.SetBtnStrengthenEquip();
            },
            edStr.Inst.GetStr("QU_XIAO")
            );

    }

    void CreatButtonInfo()
    {
        Btn_All = ComUICtrl.CreatBtn(
            gameObject, new Vector3(-35, 55, 0),
            "ComBtn_Tag",
            delegate ()
            {
                List<int> tempEquip = new List<int>();
                // The candidate list is rebuilt from the full owned list on each press.
                foreach (int tempId in GameDataMng.UserInfo.OwnEquip)
                {
                    if (tempId != MainMenuMeths.strengthenMainEquip && GameDataMng.UserInfo.cardEquips[tempId].Status == OneEquipInfo.EquipUseStatues.own)
                    {
                        tempEquip.Add(tempId);
                    }
                }

                SetEquipListInfo(tempEquip);

                Btn_All.controlIsEnabled = true;
                Btn_Attack.controlIsEnabled = true;
                Bnt_Defense.controlIsEnabled = true;
                Btn_All.controlIsEnabled = false;
            },
            "Btn_AllEquip", edStr.Inst.GetStr("EQUIP_ALL"));
        Btn_Attack = ComUICtrl.CreatBtn(
           gameObject, new Vector3(0, 55, 0),
           "ComBtn_Tag",
           delegate ()
           {
               List<int> tempEquip = new List<int>();
               // Only the attack list is scanned here, with the same main-item and status filter.
               foreach (int tempId in GameDataMng.UserInfo.AttackEquip)
               {
                   if (tempId != MainMenuMeths.strengthenMainEquip && GameDataMng.UserInfo.cardEquips[tempId].Status == OneEquipInfo.EquipUseStatues.own)
                   {
                       tempEquip.Add(tempId);
                   }
               }

               SetEquipListInfo(tempEquip);

               Btn_All.controlIsEnabled = true;
               Btn_Attack.controlIsEnabled = true;
               Bnt_Defense.controlIsEnabled = true;
               Btn_Attack.controlIsEnabled = false;
           },
           "Btn_AttackEquip", edStr.Inst.GetStr("EQUIP_ATTACKWEAPON"));
        Bnt_Defense = ComUICtrl.CreatBtn(
            gameObject, new Vector3(35, 55, 0),
            "ComBtn_Tag",
            delegate ()
            {
                List<int> tempEquip = new List<int>();
                // The defence tab scans DefenseEquip with the same filter.
                foreach (int tempId in GameDataMng.UserInfo.DefenseEquip)
                {
                    if (tempId != MainMenuMeths.strengthenMainEquip && GameDataMng.UserInfo.cardEquips[tempId].Status == OneEquipInfo.EquipUseStatues.own)
                    {
                        tempEquip.Add(tempId);
                    }
                }

                SetEquipListInfo(tempEquip);

                Btn_All.controlIsEnabled = true;
                Btn_Attack.controlIsEnabled = true;
                Bnt_Defense.controlIsEnabled = true;
                Bnt_Defense.controlIsEnabled = false;
            }, "Btn_DefenseEquip", edStr.Inst.GetStr("EQUIP_DEFENSEWEAPON"));
    }

    #region 创建文字
    void CreatTextInfo()
    {
        ComUICtrl.CreatText(
           gameObject,
           new Vector3(-35, 70, -5),
           "Tips",
           edStr.Inst.GetStr("SELECTEQUIPINFO_TIPS"),
           Color.white,
           FontSize.MID,
           SpriteText.Anchor_Pos.Middle_Center,
           SpriteText.Alignment_Type.Left,
           100,
           0f
           );




        ComUICtrl.CreatText(
         gameObject,
         new Vector3(-60, 66, -5),
         "ExpandGold",
         edStr.Inst.GetStr("EQUIP_STRENGTHEN_NEEDGOLD"),
         Color.white,
         FontSize.MID,
         SpriteText.Anchor_Pos.Middle_Center,
         SpriteText.Alignment_Type.Left,
         100,
         0f
         );

        // Starts from equipStrengthenGold, which stays 0 until updateNeedGold runs, since nothing
        // else in this class sets it.
        Text_ExpandGoldValue = ComUICtrl.CreatText(
         gameObject,
         new Vector3(-25, 66, -5),
         "ExpandGoldValue",
         equipStrengthenGold.ToString(),
         Color.white,
         FontSize.MID,
         SpriteText.Anchor_Pos.Middle_Center,
         SpriteText.Alignment_Type.Left,
         100,
         0f
         );




    }
    #endregion

    void SetEquipListInfo(List<int> _EquipList)
    {
        equipList.ClearList(true);
        foreach (int item in _EquipList)
        {
            {
                GameObject obj = Instantiate(equipListItem) as GameObject;
                EquipListItemControll equipClick = obj.GetComponent<EquipListItemControll>();

                equipClick.SetEquipIDInfo(GameDataMng.UserInfo.cardEquips[item]);

                equipClick.SetEquipHeadInfo(GameDataMng.UserInfo.cardEquips[item]);
                equipClick.CreatTextInfo(GameDataMng.UserInfo.cardEquips[item]);
                equipClick.CreatOtherInfo(GameDataMng.UserInfo.cardEquips[item]);
                // A copy of the id is captured so each item's callback adds its own id.
                int EquipIdTemp = item;

                GameObject o = Instantiate(Btn_Select) as GameObject;
                o.transform.parent = obj.transform;
                o.transform.localPosition = new Vector3(55, -10, -5);
                o.transform.localRotation = Quaternion.identity;
                o.transform.localScale = Vector3.one;
                UIStateToggleBtn button = o.GetComponent<UIStateToggleBtn>();
                // Each press appends the id to the shared list and recounts the cost; the list is
                // rebuilt from toggle states on confirm, so only the toggles decide the final
                // selection.
                button.ButtonCallBack = delegate ()
                {
                    MainMenuMeths.strengthenViceEquips.Add(EquipIdTemp);
                    updateNeedGold();
                };

                // The list item reads and writes its selected flag through these delegates: set
                // maps true to toggle state 1 and false to 0, and any non-zero state counts as
                // selected.
                equipClick.setButtonSelectFuc = delegate (bool select)
                {
                    button.SetToggleState(select ? 1 : 0);
                };
                equipClick.getButtonSelectFuc = delegate ()
                {
                    return button.StateNum != 0;
                };
                // Items are added to the scroll list only here, and that list is what
                // updateNeedGold and IsStrengthenMuliSelect walk.
                equipList.AddItem(obj);
            }
        }
    }

    void updateNeedGold()
    {
        int count = 0;
        // Counts selected items across the whole list, skipping items with no
        // EquipListItemControll or no getter.
        for (int i = 0; i < equipList.Count; i++)
        {
            EquipListItemControll equipListItemControll = equipList.GetItem(i).gameObject.GetComponent<EquipListItemControll>();
            if (equipListItemControll != null && equipListItemControll.getButtonSelectFuc != null && equipListItemControll.getButtonSelectFuc() == true)
                ++count;
        }
        // The base is 100 + (main level + 1) * 100, multiplied by count and by (2 - 0.1 * (count -
        // 1)) / 2, i.e. 5% off per extra item. At level 0, three items give 200 * 3 * 1.8 / 2 =
        // 540, and no selection costs 0.
        equipStrengthenGold = Mathf.RoundToInt((100 + (GameDataMng.UserInfo.cardEquips[MainMenuMeths.strengthenMainEquip].Level + 1) * 100) * count * ((2f - 0.1f * (count - 1))) / 2f);
        Text_ExpandGoldValue.Text = equipStrengthenGold.ToString();
        // Red when the cost exceeds the user's gold, green when it is equal or lower.
        Text_ExpandGoldValue.Color = equipStrengthenGold > GameDataMng.UserInfo.Gold ? Color.red : Color.green;
    }

    void StrengthenEquipConfirm()
    {
        // Rebuilds the shared vice list before the checks, so they judge the current toggles.
        IsStrengthenMuliSelect();
        if (MainMenuMeths.strengthenViceEquips.Count <= 0)
        {
            string tipsStr = edStr.Inst.GetStr("EQUIP_STRENGTHEN_NOTSELECTEQUIP");
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            tip.SetData(tipsStr, 2.5f);
            return;
        }
        else if (MainMenuMeths.strengthenViceEquips.Count >= 11)
        {
            string tipsStr = edStr.Inst.GetStr("EQUIP_STRENGTHEN_SELECTMAX");
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            tip.SetData(tipsStr, 2.5f);
            return;
        }
        else if (equipStrengthenGold > GameDataMng.UserInfo.Gold)
        {
            string tipsStr = edStr.Inst.GetStr("EQUIP_STRENGTHEN_WRONG");
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
            tip.SetData(tipsStr, 2.5f);
            return;
        }
    }

    public void IsStrengthenMuliSelect()
    {
        // Cleared first so ids added by earlier toggle presses don't stay in the list.
        MainMenuMeths.strengthenViceEquips.Clear();
        for (int i = 0; i < equipList.Count; i++)
        {
            EquipListItemControll equipListItemControll = equipList.GetItem(i).gameObject.GetComponent<EquipListItemControll>();
            if (equipListItemControll != null && equipListItemControll.getButtonSelectFuc != null && equipListItemControll.getButtonSelectFuc() == true)
            {
                // The id comes from the item's own oneEquipInfo, taken in list order.
                int tempID = equipListItemControll.oneEquipInfo.ID;
                MainMenuMeths.strengthenViceEquips.Add(tempID);
            }
        }

    }
}
