using UnityEngine;

/// <summary>
/// Help index opened from the menu: one button per help topic the string library holds; a topic
/// opens OneHelpPage over this page with the topic's text ("HT_" + topic) and its title
/// ("HELP_" + topic).
/// </summary>
public class HelpPage : PageBase
{
    private static readonly string[] topics =
    {
        "ZhaoMu", "BianDui", "QiangHua", "TaoFa", "JingJiChang", "TiaoZhan", "HaoYou", "DaoJu",
    };

    public override string BG_Name
    {
        get { return "Help/HelpBG"; }
    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatText(gameObject, new Vector3(0, 93.51385f, 0), "HelpTitle",
            edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("MAINMENU_BANGZHU"), Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        UIScrollList list = ComUICtrl.CreatScrolList(gameObject, Vector3.up * 19.5f, "HelpList",
            new Vector2(130.5f, 142.0f), false, UIScrollList.ORIENTATION.VERTICAL, 4);
        foreach (string topic in topics)
        {
            // Only topics the string library holds a text for are listed.
            if (string.IsNullOrEmpty(edStr.Inst.GetStr("HT_" + topic)))
                continue;
            string name = topic;
            string title = edStr.Inst.GetStr("HELP_" + name);
            UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            ComUICtrl.CreateImageButton(item.gameObject, Vector3.zero, "CommonBtnUI/bigbotton",
                delegate() { OpenTopic(name, title); }, title, SpriteText.Anchor_Pos.Middle_Center);
            list.AddItem(item);
        }

        ComUICtrl.CreateImageButton(gameObject, new Vector3(0f, -65f, 0f), "CommonBtnUI/bigbotton",
            MainMenuMeths.Inst.SetBtnMainZhuYe, edStr.Inst.GetStr("QUE_DING"),
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    private void OpenTopic(string name, string title)
    {
        CreatePage<OneHelpPage>(false).init(name, title);
    }
}
