/*
 * A chat page that shows up to twenty recent messages in time order and polls the server for new
 * ones. SetData must supply the initial ChatContext before Start. Start then builds the frame,
 * buttons and note labels, sorts the messages and fills the list. Update polls with the newest
 * message time held in time, and refreshes the two note labels every frame. It also stores the
 * smallHornNum and bigHornNum counts, which the two button callbacks read to choose between
 * opening the message panel and opening the purchase page. Both the poll reply and a sent message
 * go through SpeakBtnWeb, which merges, trims and redraws.
 */
using System;
using UnityEngine;

internal class LiaoTianPage : PageBase
{
    private const int MAX_INFO_NUM = 20;
    private UIScrollList chatList;

    private TexButton faYanBtn;

    private TexButton quanFuBtn;

    private SpriteText faYanNote;

    private SpriteText quanFuNote;

    private int interval;

    private ChatContext chatContext;

    private int time;

    private int smallHornNum;

    private int bigHornNum;

    private System.Collections.Generic.List<string> textList = new System.Collections.Generic.List<string>();

    //人物的type Index对应关系
    private string[] type = { "", edStr.Inst.GetStr("COMMON_YELLOW_3") +edStr.Inst.GetStr("SHUO"), edStr.Inst.GetStr("COMMON_RED") +edStr.Inst.GetStr("HOU") };

    //排序
    private System.Collections.Generic.List<ChatContext.SingleChatContext> conList;

    /// <summary>
    /// Must run before Start, which reads chatContext.Chat directly.
    /// </summary>
    public void SetData(ChatContext chatContext)
    {
        this.chatContext = chatContext;
    }

    public override void Start()
    {
        base.Start();
        float num = 65f;
        float num2 = 618f;
        float num3 = 755f;
        float num4 = -6.145203f;
        base.transform.localPosition = new UnityEngine.Vector3(0f, 5.153015f, 0f);
        // Top strip, cut from the first 65 pixels of the texture. Its y offset is (755 - 65) / 2 =
        // 345 pixels, converted to local units by UIManager.ScreenPos2LocalPos.
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, num4 + (num3 - num) / 2f / UIManager.ScreenPos2LocalPos, -10f), "LiaoTian/kuang", new UnityEngine.Rect?(new UnityEngine.Rect(0f, 0f, 640f, num)), GBE_Anchor.Center);
        // Bottom strip, cut from texture rows 618 to 755, a height of 137. It hosts the two
        // buttons and their notes.
        Goblin goblin = Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, -62.53131f, -10f), "LiaoTian/kuang", new UnityEngine.Rect?(new UnityEngine.Rect(0f, num2, 640f, num3 - num2)), GBE_Anchor.Center);
        Goblin goblin2 = Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, -6.145203f, -1f), "LiaoTian/kuang", null, GBE_Anchor.Center);
        SpriteText spriteText = ComUICtrl.CreatText(goblin2.gameObject, new UnityEngine.Vector3(0f, 70.899f, -15f), "Title", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("LIAO_TIAN_SHI"), UnityEngine.Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        spriteText.transform.localScale = new UnityEngine.Vector3(1.19626f, 1.19626f, 1f);
        chatList = ComUICtrl.CreatScrolList(goblin2.gameObject, new UnityEngine.Vector3(0f, 11.78357f, -1f), "ChatList", new UnityEngine.Vector2(135f, 108f), false, UIScrollList.ORIENTATION.VERTICAL, 2f);
        chatList.snap = true;
        faYanBtn = ComUICtrl.CreateTexButton(goblin.gameObject, new UnityEngine.Vector3(-27.82389f, 3.300934f, -15f), new Action(SpeakBtnCallback), edStr.Inst.GetStr("FA_YAN"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        VipInfo vip = GameDataMng.UserInfo.getVipInfo();
        int dLevel = GameInfoHelp.getDalabaVipLevel();
        // The button's action is fixed here. If the VIP state changes later, Update changes the
        // note text but not what this button does.
        if (vip.EnableDalaba == 1)
        {
            quanFuBtn = ComUICtrl.CreateTexButton(goblin.gameObject, new UnityEngine.Vector3(27.82389f, 3.300934f, -15f), new System.Action(WholeBtnCallback), edStr.Inst.GetStr("QUAN_FU_HOU"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }
        else
        {
            quanFuBtn = ComUICtrl.CreateTexButton(goblin.gameObject, new UnityEngine.Vector3(27.82389f, 3.300934f, -15f), () => {
                MainMenuMeths.Inst.SetBtnVipPage(false);

            }, edStr.Inst.GetStr("QUAN_FU_HOU"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        }


        faYanNote = ComUICtrl.CreatText(goblin.gameObject, new UnityEngine.Vector3(-27.92209f, -6.725616f, -10f), "FaYanNote", string.Empty, UnityEngine.Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        Goblin.Create(faYanNote.transform, "NoteBianXian", new UnityEngine.Vector3(0f, 1.789734f, -1f), gbd_comm.BtnNote);
        quanFuNote = ComUICtrl.CreatText(goblin.gameObject, new UnityEngine.Vector3(27.92209f, -6.725616f, -10f), "QuanFuNote", string.Empty, UnityEngine.Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        Goblin.Create(quanFuNote.transform, "NoteBianXian", new UnityEngine.Vector3(0f, 1.789734f, -1f), gbd_comm.BtnNote);

        //对聊天项按时间升序排列
        conList = new System.Collections.Generic.List<ChatContext.SingleChatContext>(chatContext.Chat.Values);

        // Ascending order puts the newest message last, matching SetChatList scrolling to the end.
        // This initial list is not trimmed to MAX_INFO_NUM.
        conList.Sort((x, y) => x.Time.CompareTo(y.Time));

        time = SetChatList();
    }

    protected override void Update()
    {
        base.Update();
        // Because of the pre-increment, a poll is sent once every 201 frames. bForceWait is false
        // so polling does not block the page.
        if (++interval > 200)
		{
            WebRequest webRequest = WebRequestHelper.UpdateLiaoTian(time, new Action<LitJson.JsonData>(SpeakBtnWeb));
            webRequest.bForceWait = false;
            interval = 0;
        }

        // Free uses take precedence over the item count. The count shows green when above zero,
        // red at zero, then resets to white.
        if (GameDataMng.UserInfo.ChatFree > 0)
        {
            faYanNote.Text = String.Format(edStr.Inst.GetStr("MIAN_FEI_N_CI"), GameDataMng.UserInfo.ChatFree);
        }
        else
        {
            // Update is the only place that reads these counts, so SpeakBtnCallback and
            // WholeBtnCallback act on values from the latest frame.
            GameDataMng.UserInfo.userItem.TryGetValue(12, out smallHornNum);
            faYanNote.Text = string.Format(edStr.Inst.GetStr("XIAO_LA_BA_N_GE"), (smallHornNum > 0 ? edStr.Inst.GetStr("COMMON_GREEN") : edStr.Inst.GetStr("COMMON_RED")) + smallHornNum + edStr.Inst.GetStr("COMMON_WHITE"));
        }

        VipInfo vip = GameDataMng.UserInfo.getVipInfo();
        int dLevel = GameInfoHelp.getDalabaVipLevel();
        if (vip.EnableDalaba == 1)
        {
            // bigHornNum is only refreshed on this branch. The other branch's button never calls
            // WholeBtnCallback.
            GameDataMng.UserInfo.userItem.TryGetValue(13, out bigHornNum);
            quanFuNote.Text = String.Format(edStr.Inst.GetStr("DA_LA_BA_N_GE"), (bigHornNum > 0 ? edStr.Inst.GetStr("COMMON_GREEN") : edStr.Inst.GetStr("COMMON_RED")) + bigHornNum + edStr.Inst.GetStr("COMMON_WHITE"));
        }
        else
        {
            quanFuNote.Text = String.Format(edStr.Inst.GetStr("Quanfuhou_XuyaoVIP"), (dLevel));
        }
    }
    
    /// <summary>
    /// Rebuilds the whole list from conList and returns the largest Time seen. That value becomes
    /// the cursor for the next poll, and it is 0 when conList is empty.
    /// </summary>
    private int SetChatList()
    {
        int t = 0;
        chatList.ClearList(true);
        foreach (var contex in conList)
        {
            UIListItemContainer cell = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            if (t < contex.Time)
                t = contex.Time;

            float boundaryX = -60.0f;
            SpriteText name = ComUICtrl.CreatText(cell.gameObject, new Vector3(boundaryX, 0f, -1f), "Name", edStr.Inst.GetStr("COMMON_BlUE") + contex.NickName, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0f);
            name.transform.localScale = new Vector3(1.2072f, 1.2072f, 1f);

            string space = "  ";
            if (contex.Vip > 0)
            {
                GameObject vipMarker = ComUICtrl.createVipMarker(contex.Vip, new Vector3(name.boundary.x + 7.5f, -3.641693f), name.transform, null);
                vipMarker.transform.localScale = new Vector3(0.8283631f, 0.8283631f, 1f);

                // Wider padding leaves room for the VIP marker placed 7.5 units past the name's
                // boundary.
                space = "               ";
            }
            name.Text += space + type[contex.Type] + edStr.Inst.GetStr("quanJiao_maoHao") + edStr.Inst.GetStr("COMMON_WHITE") + contex.Content;

            chatList.AddItem(cell.gameObject);
        }
        // Scrolls to the end so the newest message, sorted last, is visible.
        chatList.ScrollListTo(1f);

        return t;
    }

    private void SpeakBtnCallback()
    {
        //如果有小辣叭就发小啦叭，否则购买小辣叭
        if (smallHornNum > 0 || GameDataMng.UserInfo.ChatFree > 0)
        {
            LeaveMessageUI page = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0f, 0f, -220f));
            // leftLetterNum is set to 50 on both message panels. The panel reports back through
            // SpeakBtnWeb, so a sent message refreshes this list the same way a poll does.
            page.leftLetterNum = 50;
            page.SetOrgInfo_LiaoTian(time, SpeakBtnWeb);
        }
        else
        {
            TiLiJunLingBuZuPage page = this.CreatePage<TiLiJunLingBuZuPage>(false);
            page.SetData(TiLiJunLingBuZuPage.FromTyep.xiaolaba);
        }
    }

    private void WholeBtnCallback()
    {
        if (bigHornNum > 0)
        {
            LeaveMessageUI page = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0f, 0f, -220f));
            page.leftLetterNum = 50;
            page.SetOrgInfo_LiaoTian_W(time, SpeakBtnWeb);
        }
        else
        {
            TiLiJunLingBuZuPage page = this.CreatePage<TiLiJunLingBuZuPage>(false);
            page.SetData(TiLiJunLingBuZuPage.FromTyep.dalaba);
        }
    }

    private void SpeakBtnWeb(LitJson.JsonData msg)
    {
		// An empty reply leaves conList, the list and time unchanged.
		ChatContext chatContex = GameDataMng.JsonToObject<ChatContext>(msg);
		if (chatContex.Chat.Count > 0)
		{

		    // New entries are appended without comparing them against ones already held.
		    conList.AddRange(new System.Collections.Generic.List<ChatContext.SingleChatContext>(chatContex.Chat.Values));

            conList.Sort((x, y) => x.Time.CompareTo(y.Time));

            // Drops the oldest entries until twenty remain. For example, 15 held plus 8 new gives
            // 23, so the three earliest by Time are removed.
            while (conList.Count > MAX_INFO_NUM)
            {
                conList.Remove(conList[0]);
            }
            time = SetChatList();
        }
	}
}
