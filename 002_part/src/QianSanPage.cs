/*
 * A confirmation page for selling the user's cards; setCards must supply the card IDs before
 * Start. Start builds the background, the per-grade count texts, the list rows and the buttons in
 * that order, because CreatListItem sums the price that CreatEnterAndCancel prints. Confirming
 * sends the comma-joined IDs through WebRequestHelper.QiansanWujiang. A successful reply shows a
 * tip and, like Cancel, calls SetBtnCardChuShou.
 */
using UnityEngine;
using LitJson;
using System.Text;
using System.Collections.Generic;

public class QianSanPage : PageBase
{
    private UIScrollList scrollList;

    /// <summary>
    /// The total Price of the listed cards, summed in CreatListItem.
    /// </summary>
    private int ChuShouJiaGe = 0;

    List<int> allCards = null;

    /// <summary>
    /// One text per grade index. Its count of six also sizes the per-grade tally array.
    /// </summary>
    List<SpriteText> chuShouTextList = new List<SpriteText>();


    public override int BG_Top_Y
    { 
		get
		{
			return MAIN_TOP;
		}
	}
    protected void Awake()
    {
        scrollList = CreatScrolList(52.39682F, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 133.33F);
    }

    public override void Start()
    {
        base.Start();
        CreatBg();
        CreatText();
        CreatListItem(allCards);
        CreatEnterAndCancel();
    }

    private void CreatBg()
    {
        Goblin bg = Goblin.Create(this.transform, "CommonBg/txtbg", new Vector3(0F, 86, -204), gbd_CommonBg.txtbg);
        bg.transform.localScale = new Vector3(1F, 0.65F, 1F);
    }

    private void CreatText()
    {
        ComUICtrl.CreatText(this.gameObject, new Vector3(-56, 93, -205), "wujiangchushouBiao",edStr.Inst.GetStr("CHU_SHOU_CARD_01"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left);
        for (int i = 0; i < 6; i++)
        {
            // Created at the origin with empty text; CreatListItem positions and fills only the
            // grades that have a nonzero count.
            SpriteText text = ComUICtrl.CreatText(this.gameObject, new Vector3(0, 0, 0), "wujiangchushou", string.Empty, Color.white, FontSize.MID,SpriteText.Anchor_Pos.Lower_Left);
            chuShouTextList.Add(text);
        }
    }

    private void CreatListItem(List<int> theCreatList)
    {
        scrollList.ClearList(true);

        //计算数量
        int[] shuliang = new int[chuShouTextList.Count];
        for (int i = 0; i < shuliang.Length; i++)
        {
            shuliang[i] = 0;
        }
        foreach (int i in theCreatList)
        {
            OneCardInfo tempCardInfo = GameDataMng.UserInfo.cards[i];
            // Row creation is deferred through addInitAction, while counts and price are summed
            // immediately. tempCardInfo is declared inside the loop, so each closure captures its
            // own card.
            System.Action a = delegate()
            {
                CardBaoEntenPageItem cardItem = CardBaoEntenPageItem.createItem(tempCardInfo);
                scrollList.AddItem(cardItem);
            };
            this.addInitAction(a);

            // Grade is used as an index into the tally, so it must be below the number of texts.
            MyDebug.Assert(tempCardInfo.Grade < shuliang.Length);
            shuliang[tempCardInfo.Grade]++;
            ChuShouJiaGe += tempCardInfo.Price;
        }

        int x = -24;
        int y = 93;
        for (int i = 0; i < shuliang.Length; i++)
        {
            if (shuliang[i] > 0)
            {
                chuShouTextList[i].Text = string.Format(edStr.Inst.GetStr("CHU_SHOU_CARD_02"), shuliang[i], i.ToString());
                chuShouTextList[i].transform.localPosition = new Vector3(x, y, -205);

                // The wrap test uses the grade index, not the number of texts shown. For example,
                // with counts only at grades 0 and 2, grade 0 sits at x = -24 and grade 2 at x =
                // 4, and then the next line starts at x = -24, y = 87.
                if ((i + 1) % 3 == 0)
                {
                    x = -24;
                    y -= 6;
                }
                else
                {
                    x += 28;
                }
            }
            else
            {
                chuShouTextList[i].Text = string.Empty;
            }
        }
    }

    public void setCards(List<int> cards)
    {
        allCards = cards;
    }

    private void DoCancelBtnSendMsg()
    {
        MainMenuMeths.Inst.SetBtnCardChuShou();
    }

    private void DoEnterBtnSendMsg()
    {
        // Produces the IDs as a comma-separated list with no trailing comma.
        StringBuilder builder = new StringBuilder(allCards[0].ToString());
        for (int i = 1; i < allCards.Count; i++)
        {
            builder.Append("," + allCards[i].ToString());
        }
        WebRequestHelper.QiansanWujiang(builder, DoSaleMsgCallback);
    }

    private void DoSaleMsgCallback(JsonData msg)
    {
        // The reply's result field is expected to equal Succeed.
        MyDebug.Assert((string)msg["result"] == "Succeed");
        Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
        tip.SetData(edStr.Inst.GetStr("CHU_SHOW_CHENG_GONG"), 2.5f);
        MainMenuMeths.Inst.SetBtnCardChuShou();

    }

    private void CreatEnterAndCancel()
    {
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-34, 63.57337F, -205), DoEnterBtnSendMsg, edStr.Inst.GetStr("QUE_DING"), "CommonBtnUI/tex_button");
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(33, 63.57337F, -205), DoCancelBtnSendMsg, edStr.Inst.GetStr("QU_XIAO"), "CommonBtnUI/tex_button");

        ComUICtrl.CreatText(this.gameObject, new Vector3(-56, 81.5f, -205), "maiChuJiaGe", edStr.Inst.GetStr("MAI_CHU_JIA_GE") + " " + edStr.Inst.GetStr("COMMON_YELLOW") + ChuShouJiaGe.ToString() + edStr.Inst.GetStr("TONG_QIAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left);

    }
}
