/*
 * Shows one equipment icon by turning an equipment record or a bare image name into a texture path
 * under DaoJuAttack/ and drawing it as an async sprite under equip_Head. Both SetEquipInfo
 * overloads only store their work in initAction, which Start runs, while SetEquipHead applies at
 * once. Every path ends in SetEquipTexture, which builds the sprite on first use and swaps its
 * texture afterwards.
 */
using System;
using UnityEngine;

/// <summary>
/// 法宝Item的放置
/// </summary>
public class EquipCardItemControll : MyPanelBase
{
    private OneEquipInfo oneEquipInfo;//存放法宝的
    public GameObject equip_Head;

    private System.Action initAction;
    private string equipShowPath = "DaoJuAttack/";

    private AsyncTextureSprite mEquipTex;

    public override void Start()
    {
        base.Start();

        if (initAction != null)
        {
            initAction();
        }
    }

    /// <summary>
    /// 设置卡牌的信息
    /// </summary>
    public void SetEquipInfo(OneEquipInfo _oneEquipInfo) //设置卡牌的信息
    {
        // The record and texture are applied only when Start runs; calling again before Start
        // replaces the pending action.
        initAction = () =>
        {
            oneEquipInfo = _oneEquipInfo;
            SetEquipShow();
        };
    }

    public void SetEquipHead(OneEquipInfo _oneEquipInfo) //设置卡牌的信息
    {
        oneEquipInfo = _oneEquipInfo;
        SetEquipShow();
    }

    public void SetEquipInfo(string equipName)
    {
        initAction = () =>
        {
            name = equipName;
            SetEquipTexture(equipName);
        };
    }

    /// <summary>
    /// 设置能否拖动
    /// </summary>
    /// <param name="isDragga"></param>
    void SetIsDraggable(bool isDragga)
    {
        this.gameObject.GetComponent<UIButton>().IsDraggable = isDragga;
    }

    void SetEquipShow()
    {
        SetEquipTexture(oneEquipInfo.Image);
    }

    void SetEquipTexture(string imageName)
    {
        string texPath = equipShowPath + imageName;

        if (mEquipTex == null)
        {
            mEquipTex = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(equip_Head, Vector3.zero, texPath);
        }
        else
        {
            mEquipTex.setDynamicTexture(texPath);
        }
    }

    void DoEquipInfo()
    {
        // An ID of 0 opens nothing; any other ID opens a CardInfoUI page in equipment mode for
        // that ID.
        if (oneEquipInfo.ID != 0)
        {
            var card = PagesRoot.CreatePage<CardInfoUI>(false);
            card.cardInfoType = CardInfoType.Equip;
            card.CardInfo_ID = oneEquipInfo.ID;
        }
    }

}
