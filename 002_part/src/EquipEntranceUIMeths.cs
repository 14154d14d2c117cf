/*
 * Builds four image buttons at start: wear, train and sell equipment, stacked at y 40, 20 and 0,
 * plus an X button at (50, 55). Each click only forwards to a MainMenuMeths.Inst handler, and the
 * first three labels come from edStr string keys.
 */
using UnityEngine;

public class EquipEntranceUIMeths : PageBase
{
    private UIButton Btn_WearEquip;
    private UIButton Btn_Strengthen;
    private UIButton Bnt_Sold;
    private UIButton Btn_Close;

    public override void Start()
    {
        base.Start();
        CreatButtonInfo();
    }

    void CreatButtonInfo()
    {
        Btn_WearEquip = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 40, 0), "CommonBtnUI/bigbotton", () => { MainMenuMeths.Inst.SetBtnWearEquip(); }, edStr.Inst.GetStr("EQUIP"));
        Btn_Strengthen = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 20, 0), "CommonBtnUI/bigbotton", () => { MainMenuMeths.Inst.SetBtnStrengthenEquip(); }, edStr.Inst.GetStr("XUN_LIAN"));
        Bnt_Sold = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 0, 0), "CommonBtnUI/bigbotton", () => { MainMenuMeths.Inst.SetBtnSoldEquip(); }, edStr.Inst.GetStr("QIAN_SAN"));
        Btn_Close = ComUICtrl.CreateImageButton(gameObject, new Vector3(50, 55, 0), "CommonBtnUI/bigbotton", () => { MainMenuMeths.Inst.SetBtnMainZhuYe(); }, "X");
    }
}
