/*
 * Puts a chat button and counter on the main screen. Pressing it requests chat data and opens
 * LiaoTianPage with the reply. Update refreshes the counter text every frame.
 */
using UnityEngine;

public class LiaoTianMain : MyPanelBase
{

    SpriteText liaoTianNumText;
    Goblin icon;
    UIButton bgBtn;

    string iconPath = "MainPageInfo/liaotian";

    public override void Start()
    {
        base.Start();
        CreatButtonInfo();
    }

    void CreatButtonInfo()
    {
        icon = Goblin.CreateSimple(transform, new Vector3(55.02105f, 49.52697f, -1), iconPath,anchor:GBE_Anchor.MiddleCenter);

        bgBtn = ComUICtrl.CreateBGButton(gameObject, new Rect(32.444f, 54.69434f, 34, 14), LiaoTianCallBack, 0f);

        liaoTianNumText = ComUICtrl.CreatText(gameObject, new Vector3(60.26054f, 49.95007f, -2), "HornNum", string.Empty, Color.white, FontSize.BIG);
    }

    void LiaoTianCallBack()
    {
        // The page is created inside the reply callback, so nothing opens until the request
        // answers.
        new WebRequest("Chat", "getChatData", (LitJson.JsonData msg) =>
        {
            ChatContext chatContext = GameDataMng.JsonToObject<ChatContext>(msg);
            PagesRoot.CreatePageAtRoot<LiaoTianPage>().SetData(chatContext);
        },new string[]{string.Empty, "0"});
    }

    protected override void Update()
    {
        base.Update();
        // Free chat uses take priority and show in green. Only when none are left is item 12
        // checked: a positive count shows in green, and a missing or zero entry shows a red 0.
        if (GameDataMng.UserInfo.ChatFree > 0)
            liaoTianNumText.Text = edStr.Inst.GetStr("COMMON_GREEN") + GameDataMng.UserInfo.ChatFree;
        else
        {
            int count;
            if (GameDataMng.UserInfo.userItem.TryGetValue(12, out count) && count > 0)
                liaoTianNumText.Text = edStr.Inst.GetStr("COMMON_GREEN") + count;
            else
                liaoTianNumText.Text = edStr.Inst.GetStr("COMMON_RED") + 0;
        }

    }
}
