/*
 * Shows a notice panel over a full-screen dark backdrop. It holds a troop-shortage warning, three
 * labelled buttons (partial recovery, full recovery, retry) and a note on the daily refresh time.
 */
using UnityEngine;

class LackTroopsPanel : MyPanelBase
{
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.back, 0.5f);
        // The tip, buttons and refresh note are children of this box, so their positions are
        // relative to it.
        Goblin panel = Goblin.CreateSimple(transform, new Vector3(0f, 0f, -2f), "Server/kuang", null);
        // 提示
        ComUICtrl.CreatText(panel.gameObject, new Vector3(0f, 40.21097f, -1f), "Tip", "我军兵力不足\n未领取的奖励将散落", Color.white, FontSize.BIG);
        // 按钮部份
        ComUICtrl.CreateImageButton(panel.gameObject, new Vector3(0f, 15.76898f, -1f), "CommonBtnUI/botton", null, "恢复兵力\n(10元宝)");
        ComUICtrl.CreateImageButton(panel.gameObject, new Vector3(0f, 0f, -1f), "CommonBtnUI/botton", null, "完全恢复\n(125元宝)");
        ComUICtrl.CreateImageButton(panel.gameObject, new Vector3(0f, -15.37479f, -1f), "CommonBtnUI/botton", null, "再次挑战\n(您今天还能进入4次)");
        ComUICtrl.CreatText(panel.gameObject, new Vector3(25.6246f, -38.63401f, -1f), "RefreshTime", "*副本每天凌晨3点刷新", Color.white, FontSize.BIG);
    }
}
