using UnityEngine;

/// <summary>
/// Message button of the home page: a letter that opens the message page (MsgPage), with the
/// number of unread messages of all four kinds (gifts, system, players, battles) in yellow when
/// there are any.
/// </summary>
public class MsgMain : MyPanelBase
{
    private SpriteText countText;
    private int shownCount = -1;

    public override void Start()
    {
        base.Start();
        ImageButton btn = ComUICtrl.CreateImageButton(gameObject, Vector3.zero, "MainPageInfo/newmail", MainMenuMeths.Inst.SetBtnMsgSyestm, string.Empty);
        countText = ComUICtrl.CreatText(btn.gameObject, new Vector3(6f, -4f, -2), "MsgCount", string.Empty, Color.white, FontSize.MID);
        countText.transform.localScale = new Vector3(1.25f, 1.25f, 1);
        ShowCount();
    }

    protected override void Update()
    {
        base.Update();
        if (countText != null && GameDataMng.UserInfo != null)
            ShowCount();
    }

    private void ShowCount()
    {
        int count = GameDataMng.UserInfo.MsgGift + GameDataMng.UserInfo.MsgSystem + GameDataMng.UserInfo.MsgPlayer + GameDataMng.UserInfo.MsgBattle;
        if (count == shownCount)
            return;
        shownCount = count;
        countText.Text = count > 0 ? edStr.Inst.GetStr("COMMON_YELLOW") + count : string.Empty;
    }
}
