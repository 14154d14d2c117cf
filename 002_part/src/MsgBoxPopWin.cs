using System;
using LitJson;
using UnityEngine;

/// <summary>
/// The message box of the prefab PopWindows/MsgBoxPopWin_p. PopWindowRoot instantiates it and
/// sends initWithParam before Start; the layouts are
///   [msg]                                           text and an OK button
///   [msg, OneBtn, text1, action1]
///   [msg, TwoBtn, text1, action1, text2, action2]
///   [msg, TwoBtnBig, text1, action1, text2, action2, extra]   a taller box with a second text
///   [msg, TwoBtnOneTexture, texture, text, text1, action1, text2, action2]
///   [JsonData]                                      a server msgBox: a string, or an object's "text"
/// Actions may be null. Any button closes the box (destroys its object, so PopWindowRoot can show
/// the next window) and then runs its action.
/// </summary>
public class MsgBoxPopWin : MyPanelBase
{
    private string msg = string.Empty;
    private MsgBoxPopWinStyle style = MsgBoxPopWinStyle.No;
    private string texture;
    private string extra;
    private string[] btnTexts = new string[0];
    private Action[] btnActions = new Action[0];

    void initWithParam(object[] param)
    {
        JsonData data = param[0] as JsonData;
        if (data != null)
        {
            msg = data.IsString ? (string)data : (string)data["text"];
            return;
        }

        msg = (string)param[0];
        if (param.Length < 2)
            return;

        style = (MsgBoxPopWinStyle)param[1];
        int first = 2;
        if (style == MsgBoxPopWinStyle.OneBtnOneTexture || style == MsgBoxPopWinStyle.TwoBtnOneTexture)
        {
            texture = (string)param[2];
            extra = (string)param[3];
            first = 4;
        }
        int btnCount = (style == MsgBoxPopWinStyle.OneBtn || style == MsgBoxPopWinStyle.OneBtnOneTexture) ? 1 : 2;
        btnTexts = new string[btnCount];
        btnActions = new Action[btnCount];
        for (int i = 0; i < btnCount; ++i)
        {
            btnTexts[i] = (string)param[first + 2 * i];
            btnActions[i] = param[first + 2 * i + 1] as Action;
        }
        if (style == MsgBoxPopWinStyle.TwoBtnBig && param.Length > first + 2 * btnCount)
        {
            extra = (string)param[first + 2 * btnCount];
        }
    }

    public override void Start()
    {
        base.Start();

        bool big = style == MsgBoxPopWinStyle.TwoBtnBig || texture != null;
        float halfHeight = big ? 45f : 24f;

        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 2f), 0.5f);
        Goblin.Create(transform, "MsgBoxBG", Vector3.zero, big ? gbd_PopWin.bg_big : gbd_PopWin.bg_small);

        float msgY = big ? 32f : 8f;
        ComUICtrl.CreatText(gameObject, new Vector3(0, msgY, -1f), "Msg", msg, Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);

        if (texture != null)
        {
            Goblin.CreateSimple(transform, new Vector3(0, 12f, -1f), texture);
        }
        if (extra != null)
        {
            ComUICtrl.CreatText(gameObject, new Vector3(0, texture != null ? -12f : 5f, -1f), "Extra", extra, Color.white, FontSize.MID,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
        }

        float btnY = -halfHeight + 11f;
        if (btnTexts.Length == 0)
        {
            CreateButton(new Vector3(0, btnY, -1f), edStr.Inst.GetStr("QUE_DING"), null);
        }
        else if (btnTexts.Length == 1)
        {
            CreateButton(new Vector3(0, btnY, -1f), btnTexts[0], btnActions[0]);
        }
        else
        {
            CreateButton(new Vector3(-25f, btnY, -1f), btnTexts[0], btnActions[0]);
            CreateButton(new Vector3(25f, btnY, -1f), btnTexts[1], btnActions[1]);
        }
    }

    private void CreateButton(Vector3 pos, string text, Action action)
    {
        ComUICtrl.CreateImageButton(gameObject, pos, "CommonBtnUI/botton", delegate
        {
            DestroySelf();
            if (action != null)
                action();
        }, text, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }
}
