/*
 * Builds one row of the equipment list: a head icon child, text fields for name, attack or
 * defense, property, price and ID, and the selection delegates that EquipInfoUI wires to a toggle
 * button. The stored record is set late, when Start2 runs initAction, while the icon and texts are
 * created as soon as their methods are called.
 */
using System;
using UnityEngine;

/// <summary>
/// 控制法宝列表项详情
/// </summary>
public class EquipListItemControll : UIListItemContainer
{
    public GameObject equipHeadObj;
    public OneEquipInfo oneEquipInfo;
    /// <summary>
    /// Both are set by EquipInfoUI.AddSelectBtn and stay null on rows that never got a select
    /// button.
    /// </summary>
    public Action<bool> setButtonSelectFuc;
    public Func<bool> getButtonSelectFuc;

    private System.Action initAction;

    //初始化函数交给内容，不能继承
    public override void Start2()
    {
        base.Start2();
        if (initAction != null)
        {
            initAction();
        }
    }

    //存放法宝的ID
    public void SetEquipIDInfo(OneEquipInfo _oneEquipInfo)
    {
        // oneEquipInfo stays null until Start2 runs, so code reading it earlier sees null.
        initAction = () =>
        {
            oneEquipInfo = _oneEquipInfo;
        };
    }

    //加载法宝的头像
    public void SetEquipHeadInfo(OneEquipInfo _oneEquipInfo)
    {
        // The icon is parented before its local transform is set, so (-45, 0, -5) is relative to
        // the row.
        GameObject equipHeadIconObj = Instantiate(equipHeadObj) as GameObject;
        equipHeadIconObj.transform.parent = transform;
        equipHeadIconObj.transform.localPosition = new Vector3(-45, 0, -5f);
        equipHeadIconObj.transform.localRotation = Quaternion.identity;
        equipHeadIconObj.transform.localScale = Vector3.one;
        EquipCardItemControll equipCardItemControll = equipHeadIconObj.GetComponent<EquipCardItemControll>();
        equipCardItemControll.SetEquipHead(_oneEquipInfo);
    }

    //装备详情的显示
    public void CreatTextInfo(OneEquipInfo _oneEquipInfo)
    {
        SpriteText equipName = ComUICtrl.CreatText(gameObject, new Vector3(-25, 15, -5f), "EquipName", _oneEquipInfo.Name, Color.white, FontSize.MID);
        // Weapons show Attack, armor shows Defence, and any other type shows neither value.
        if (_oneEquipInfo.Type == (int)EquipType.wuqi)
        {
            SpriteText equipFASHU = ComUICtrl.CreatText(gameObject, new Vector3(-25, 5, -5f), "Attack", _oneEquipInfo.Attack.ToString(), Color.white, FontSize.MID);
        }
        else if (_oneEquipInfo.Type == (int)EquipType.fangju)
        {
            SpriteText equipwuli = ComUICtrl.CreatText(gameObject, new Vector3(-25, 5, -5f), "Defense", _oneEquipInfo.Defence.ToString(), Color.white, FontSize.MID);
        }
        SpriteText equipAdd = ComUICtrl.CreatText(gameObject, new Vector3(-25, -5, -5f), "EquipAddInfo", _oneEquipInfo.Property.ToString(), Color.white, FontSize.MID);
        SpriteText equipZhenWei = ComUICtrl.CreatText(gameObject, new Vector3(-15, -5, -5f), "EquipAddInfo", _oneEquipInfo.Price.ToString(), Color.white, FontSize.MID);
    }

    //创建法宝ID
    public void CreatOtherInfo(OneEquipInfo _oneEquipInfo)
    {
        SpriteText equipID = ComUICtrl.CreatText(gameObject, new Vector3(-5, -5, -5f), "EquipAddInfo", _oneEquipInfo.ID.ToString(), Color.white, FontSize.MID);
    }
}
