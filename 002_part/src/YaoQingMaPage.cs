/*
 * Shows the user's invite code, with a button to share it, an explanation list, and a return
 * button. Sharing first checks for a social network binding: without one it opens SettingPage and
 * stops; with one it clears the bonus and opens a dialog prefilled with the code. The explanation
 * text and the current bind count each become one row of the scroll list.
 */
using System;
using UnityEngine;
using LitJson;

public class YaoQingMaPage : PageBase
{
    UIScrollList scrollList;

    /// <summary>
    /// Fixed top edge of the background for this page.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return 449;
        }
    }

    public override void Start()
    {
        Goblin title = Goblin.CreateSimple(transform, new Vector3(0, 95, -200), "TiaoZhan/tiao_1");
        SpriteText lblInput = ComUICtrl.CreatText(title.gameObject, new Vector3(0, 0, -1), "title", edStr.Inst.GetStr("HaoYou_FaSongYaoQingMa"), Color.white, FontSize.MID);
        lblInput.transform.localScale = new Vector3(1.2f, 1.2f, 1f);

        Goblin.CreateSimple(transform, new Vector3(0, 15, 10), "Yaoqing/bg");
        Goblin.CreateSimple(transform, new Vector3(0, 72, -1), "Yaoqing/slogan2");

        ComUICtrl.CreatText(gameObject, new Vector3(0, 50, 0), "TiShi", edStr.Inst.GetStr("YaoQingMa_TiShi"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreatText(gameObject, new Vector3(-50, 33, 0), "MyCode", edStr.Inst.GetStr("INVITATION_CODE_MY") + GameDataMng.UserInfo.InviteCode, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(30, 33, 0), fasong, edStr.Inst.GetStr("YaoQingMa_FaSong"));
        // Must exist before the addText calls below, which add their rows to it.
        scrollList = ComUICtrl.CreatScrolList(gameObject, new Vector3(0, -24, -1.0f), "TextList", new Vector2(120, 88));
        addText(edStr.Inst.GetStr("YaoQingMa_ShuoMing"));
        // Inserts the user's BindNum into the localized template.
        addText(String.Format(edStr.Inst.GetStr("YaoQingMa_DangQianBangDing"), GameDataMng.UserInfo.BindNum));
        // Return closes the page by destroying its own GameObject.
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(0, -60, -200), () => { Destroy(this.gameObject); }, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/tex_button");
    }

    void addText(String text)
    {
        // Each string becomes one list row. The text is anchored upper-left at x -56.
        UIListItemContainer sel = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        SpriteText lblInput = ComUICtrl.CreatText(sel.gameObject, new Vector3(-56, 0, -1), "Content", text, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 114);
        scrollList.AddItem(sel);
    }

    void fasong()
    {
        if (!SocialNetworkFactory.getSocialNetworkHelper().IsBind())
        {
            // Without a binding, only SettingPage opens and no share dialog is shown.
            PagesRoot.CreatePage<SettingPage>(true);
            return;
        }
        // Bonus is reset to None before the dialog opens.
        SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.None;
        SocialNetworkDialog dialog = PagesRoot.CreatePage<SocialNetworkDialog>();
        dialog.Tip = string.Empty;
        // The dialog text is the localized template with the user's InviteCode inserted.
        dialog.Content = String.Format(edStr.Inst.GetStr("WEI_BO_CONTENT_YAO_QING_MA"), GameDataMng.UserInfo.InviteCode);
    }
}
