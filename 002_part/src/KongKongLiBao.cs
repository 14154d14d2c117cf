/*
 * Shows a panel, the Help/zhongjie image and a button that returns to the main page. It registers
 * that button with the Huanhui_Zhuye guide step so the guide can point at it.
 */
using UnityEngine;

class KongKongLiBao:PageBase
{
    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();
        MyPanelBase.CreatePanel<PageBase>(transform, new Vector3(22.5431f, -13.9f));
        Goblin.CreateSimple(transform, new Vector3(0f, 0f, -1f), "Help/zhongjie", null, GBE_Anchor.Middle_Center);
        TexButton log = ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -87, -1.5f), MainMenuMeths.Inst.SetBtnMainZhuYe, edStr.Inst.GetStr("Ming_Bai"));
        NewGuidePage.checkGuide(null, NewGuidePage.GuideType.Huanhui_Zhuye, log.Btn);
    }
    
}
