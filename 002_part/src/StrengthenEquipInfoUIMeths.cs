/*
 * Confirmation page for strengthening an equipment item. It shows the main equipment taken from
 * MainMenuMeths.strengthenMainEquip, and the vice equipment ids in
 * MainMenuMeths.strengthenViceEquips laid out on a fixed grid with grade stars. It also shows the
 * gold cost and the user's current gold. The cost comes from initWithParam, which has to run
 * before Start, because CreatTextInfo turns equipStrengthenGold into text once and never refreshes
 * it. Confirm sends the main id followed by every vice id to the server as one comma-separated
 * string; cancel sends nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class StrengthenEquipInfoUIMeths : PageBase
{

    public UIScrollList equipList;
    public GameObject equipListItem;
    public GameObject mainEquipObj;


    private static System.Object downListSelectIdx = 0;

    private int equipStrengthenGold;
    private UIButton Btn_Confirm, Btn_Cancel;
    private SpriteText Text_ExpandGoldValue, Text_OwnGoldValue;

    /// <summary>
    /// Ten fixed slots in two rows of five, at y 50 and y 40, spaced 25 apart; SetEquipListInfo
    /// indexes this by list position, so the vice list must hold at most ten ids.
    /// </summary>
    private static Vector3[] ViceEquipPos = new Vector3[10] {
         new Vector3(-50, 50, -5),
         new Vector3(-25, 50, -5),
         new Vector3(0, 50, -5),
         new Vector3(25, 50, -5),
         new Vector3(50, 50, -5),
         new Vector3(-50, 40, -5),
         new Vector3(-25, 40, -5),
         new Vector3(0, 40, -5),
         new Vector3(25, 40, -5),
         new Vector3(50, 40, -5)
    };

    public override void Start()
    {
        base.Start();
        CreatSelectEquipInfo();
        CreatTextInfo();
        CreatButtonInfo();
        // Runs after the text and buttons exist and draws the vice ids held in the shared static
        // list, which ViceEquipSelectUIMeths fills on confirm.
        SetEquipListInfo(MainMenuMeths.strengthenViceEquips);
    }

    void initWithParam(object[] param)
    {
        // param[0] must be a boxed int, or the cast throws.
        equipStrengthenGold = (int)param[0];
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
    }

    void CreatButtonInfo()
    {
        Btn_Confirm = ComUICtrl.CreateImageButton(
            gameObject,
            new Vector3(-20, -65, -5),
            "CommonBtnUI/bigbotton",
            delegate ()
            {
                // Main id first, then each vice id: main 7 with vice [3, 9] gives 7,3,9.
                string idList = string.Empty + MainMenuMeths.strengthenMainEquip;
                for (int i = 0; i < MainMenuMeths.strengthenViceEquips.Count; i++)
                {
                    idList += "," + MainMenuMeths.strengthenViceEquips[i].ToString();
                }
                // The id string is built at click time, so it reflects the shared lists as they
                // are when the button is pressed.
                new WebRequest("userCardEquip", "cardEquipStrength", StrengthenEquipMsgCallBack, "params", idList);
            },
            edStr.Inst.GetStr("QUE_DING")
            );

        Btn_Cancel = ComUICtrl.CreateImageButton(
            gameObject,
            new Vector3(20, -65, -5),
            "CommonBtnUI/bigbotton",
            delegate ()
            {
                // Cancel sends no request; it only calls SetBtnStrengthenEquip.
                MainMenuMeths.Inst.SetBtnStrengthenEquip();
            },
            edStr.Inst.GetStr("QUE_DING")
            );

    }

    void StrengthenEquipMsgCallBack(LitJson.JsonData msg)
    {
    }

    #region 创建文字
    void CreatTextInfo()
    {
        //基础信息
        ComUICtrl.CreatText(
           gameObject,
           new Vector3(-60, 60, -5),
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
         new Vector3(-35, -35, -5),
         "ExpandGold",
         edStr.Inst.GetStr("EQUIP_STRENGTHEN_NEEDGOLD"),
         Color.white,
         FontSize.MID,
         SpriteText.Anchor_Pos.Middle_Center,
         SpriteText.Alignment_Type.Left,
         100,
         0f
         );

        Text_ExpandGoldValue = ComUICtrl.CreatText(
         gameObject,
         new Vector3(0, -35, -5),
         "ExpandGoldValue",
         equipStrengthenGold.ToString(),
         Color.white,
         FontSize.MID,
         SpriteText.Anchor_Pos.Middle_Center,
         SpriteText.Alignment_Type.Left,
         100,
         0f
         );

        ComUICtrl.CreatText(
        gameObject,
        new Vector3(-35, -45, -5),
        "OwnGold",
        edStr.Inst.GetStr("EQUIP_OWNGOLD"),
        Color.white,
        FontSize.MID,
        SpriteText.Anchor_Pos.Middle_Center,
        SpriteText.Alignment_Type.Left,
        100,
        0f
        );

        Text_OwnGoldValue = ComUICtrl.CreatText(
         gameObject,
         new Vector3(0, -45, -5),
         "OwnGoldValue",
         GameDataMng.UserInfo.Gold.ToString(),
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

        for (int i = 0; i < _EquipList.Count; i++)
        {
            GameObject item = this.equipListItem;
            {
                GameObject obj = Instantiate(item) as GameObject;
                EquipCardItemControll equipCardItemControll = obj.GetComponent<EquipCardItemControll>();

                // Items are parented straight to the list's transform at fixed positions rather
                // than added with AddItem, so their placement comes only from ViceEquipPos.
                obj.transform.parent = equipList.transform;

                obj.transform.localPosition = ViceEquipPos[i];

                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localScale = Vector3.one;

                equipCardItemControll.SetEquipHead(GameDataMng.UserInfo.cardEquips[_EquipList[i]]);

                CreatStar(GameDataMng.UserInfo.cardEquips[_EquipList[i]].Grade);
            }
        }
    }


    /// <summary>
    /// Draws num star sprites in a row at y -19, starting from x -35 and spaced 7.2 apart: grade 3
    /// gives x -35, -27.8 and -20.6, while zero or a negative count draws nothing. The stars are
    /// created on this page's object, not on the item.
    /// </summary>
    void CreatStar(int num)
    {
        if (num > 0)
        {
            float viceStarX = -35;
            for (int i = 0; i < num; i++)
            {
                Vector3 starPos = new Vector3(viceStarX, -19, -5);
                ComUICtrl.CreateAsyncTextureSprite(gameObject, starPos, "CardGroupItem/Star");
                viceStarX += 7.2f;
            }
        }
    }
}
