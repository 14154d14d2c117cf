/*
 * A help page that loads a text from the string table under "HT_" plus the name given to init,
 * splits it into lines and shows them in a vertical scroll list under a title. A confirm button
 * destroys the page. init must run before Start, which asserts that a file name was set. Lines
 * from a question marker onward are yellow until an answer marker turns them white.
 */
using UnityEngine;

internal class OneHelpPage : PageBase
{
    /// <summary>
    /// Wrap width for every help line.
    /// </summary>
    const int TextWidth = 114;

    private string textFileName;
    private string textTitleName;
    public override string BG_Name
    {
        get
        {
            return "Help/HelpBG";
        }
    }
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    public void init(string textFileName, string textTitleName)
    {
        this.textFileName = textFileName;
        this.textTitleName = textTitleName;
    }

    public override void Start()
    {
        base.Start();
        MyDebug.Assert(textFileName != null);

        string[] textArr = getTextArr();
        ComUICtrl.CreatText(
            gameObject,
            new Vector3(0, 93.51385f, 0),
            "HelpTitle",
            edStr.Inst.GetStr("COMMON_TIP_COLOR") + textTitleName,
            Color.white,
            FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left,
            100,
            0);

        UIScrollList list = ComUICtrl.CreatScrolList(
            gameObject,
            Vector3.up * 19.5f,
            "FAQ_List",
            new Vector2(130.5f, 142.0f),
            false,
            UIScrollList.ORIENTATION.VERTICAL,
            2
            );

        // Each line takes the mode of the last marker seen. Every question-mode line except the
        // text's first line gets a separator item before it, so lines Q1, A1, Q2, Q2b, A2 become
        // Q1, A1, separator, Q2, separator, Q2b, A2.
        bool isQuestion = false;
        for (int i = 0; i < textArr.Length; ++i)
        {
            if (textArr[i].StartsWith(edStr.Inst.GetStr("Help_Q_Start")))
            {
                isQuestion = true;
            }
            else if (textArr[i].StartsWith(edStr.Inst.GetStr("Help_A_Start")))
            {
                isQuestion = false;
            }
            if (isQuestion && i != 0)
            {
                list.AddItem(createBaiXianListItem());
            }
            list.AddItem(createTextListItem(textArr[i], isQuestion ? Color.yellow : Color.white));
        }

        ComUICtrl.CreateImageButton(
            gameObject,
            new Vector3(0f, -65f, 0f),
            "CommonBtnUI/bigbotton",
            delegate()
            {
                Destroy(gameObject);
            },
            edStr.Inst.GetStr("QUE_DING"),
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center);
    }

    private string[] getTextArr()
    {
        string buf = edStr.Inst.GetStr("HT_" + textFileName);
        return buf.Split('\n');
    }

    UIListItemContainer createTextListItem(string msg, Color col)
    {
        UIListItemContainer lic =
            ComUICtrl.CreateComponent<UIListItemContainer>(
                null,
                Vector3.zero);
        createText(lic.gameObject, new Vector3(-57, 0, 0), msg, col);
        return lic;
    }
    SpriteText createText(GameObject parent, Vector3 pos, string msg, Color col)
    {
        return ComUICtrl.CreatText(
            parent,
            pos,
            "text",
            msg,
            col,
            FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left,
            TextWidth,
            0);
    }

    /// <summary>
    /// Separator item holding only the divider texture at its origin.
    /// </summary>
    UIListItemContainer createBaiXianListItem()
    {
        UIListItemContainer lic =
            ComUICtrl.CreateComponent<UIListItemContainer>(
                null,
                Vector3.zero);
        ComUICtrl.CreateAsyncTextureSprite(
            lic.gameObject,
            new Vector3(0, 0, 0),
            "CommonBtnUI/BaiXian",
            null
        );
        return lic;

    }

    private void closePage()
    {
        Destroy(gameObject);
    }
}
