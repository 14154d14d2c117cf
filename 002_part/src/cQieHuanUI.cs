using UnityEngine;

/// <summary>
/// Switch menu: a dimmed screen with "switch account", which leaves the game for the login page
/// the way SettingPage's log-out does, and "cancel", which only closes the menu.
/// </summary>
public class cQieHuanUI : MyPanelBase
{
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 0), 0.5f);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 10f, -5f), "CommonBtnUI/bigbotton", DoQieHuanZhangHao,
            edStr.Inst.GetStr("QIE_HUAN_ZHANG_HAO"), SpriteText.Anchor_Pos.Middle_Center);
        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -15f, -5f), "CommonBtnUI/bigbotton", DestroySelf,
            edStr.Inst.GetStr("QU_XIAO"), SpriteText.Anchor_Pos.Middle_Center);
    }

    private void DoQieHuanZhangHao()
    {
        PlatformFactory.getPlatformHelper().Logout();
        LoginHistory.Instance().Clear();
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
        MainMenuMeths.Inst.showGlobalChat = false;
        DestroySelf();
    }
}
