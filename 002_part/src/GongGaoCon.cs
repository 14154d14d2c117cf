/*
 * Notice ticker that scrolls one line every showRate seconds. Start builds a thin scroll list and
 * an icon. It also adds a background button that fetches chat data and opens the chat page with
 * it, plus two hidden texts. The hidden texts are used only to get each notice's DisplayString.
 * When the current lines run out, Update moves the shown notice into text_Pre and loads the next
 * one. ChangListItem then refills the list with the previous lines followed by the new ones.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
public class GongGaoCon : MonoBehaviour
{
    UIScrollList scrollList;
    SpriteText text_Pre;
    SpriteText text_Show;
    int maxLength;
    float showRate = 3f;
    Goblin talk;
    int userinfo_change = 0;
    int curItemIndex = 0;

    /// <summary>
    /// The NoticeTips keys are copied when the component is constructed, so this needs NoticeTips
    /// to be non-null at that time.
    /// </summary>
    List<int> defaultMsgCntList = new List<int>(GameDataMng.GameInfo.NoticeTips.Keys);
    int SysNoticeListIndex = 0;
    string color = "[#ffffff]";

    void Start()
    {
        scrollList = ComUICtrl.CreatScrolList(this.gameObject, new Vector3(0, 0, 0), "list", new Vector2(135, 5), false, UIScrollList.ORIENTATION.VERTILCAL);
        talk = Goblin.CreateSimple(this.transform, new Vector3(-58.46545f, 0.3177528f, 0f), "MainPageInfo/talk");
        talk.transform.localScale = new Vector3(0.8375736f, 0.8375736f);
        ComUICtrl.CreateBGButton(this.gameObject, new Rect(-65 , 6, 130, 12), delegate()
        {
            new WebRequest("Chat", "getChatData", delegate(JsonData msg)
            {
                ChatContext chatContext = GameDataMng.JsonToObject<ChatContext>(msg);
                PagesRoot.CreatePageAtRoot<LiaoTianPage>().SetData(chatContext);
            }, new string[] { "", "0" });
        }).transform.localPosition += Vector3.back;

        text_Pre = ComUICtrl.CreatText(this.gameObject, Vector3.zero, "preText", "", Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 110);
        text_Show = ComUICtrl.CreatText(this.gameObject, Vector3.zero, "preText", "", Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 110);

        text_Pre.Hide(true);
        text_Show.Hide(true);
    }


    void Update()
    {
        // This fires only on frames that cross a showRate boundary. With showRate 3, time 6.01 and
        // delta 0.02, 6.01/3 truncates to 2 and 5.99/3 to 1, so it fires once.
        if ((int)(Time.realtimeSinceStartup / showRate) != (int)((Time.realtimeSinceStartup - Time.deltaTime) / showRate))
        {
            // maxLength starts at 0, so the first tick loads a notice straight away.
            if (curItemIndex >= maxLength)
            {
                text_Pre.Text = text_Show.Text;
                text_Show.Text= GetNextNotice();
                // The next tick scrolls to the returned index, the first line of the new notice.
                curItemIndex = ChangListItem(text_Pre.DisplayString, text_Show.DisplayString);
            }
            scrollList.ScrollToItem(curItemIndex, 1f);
            curItemIndex++;
        }
    }

    private string GetNextNotice()
    {
        string strShow = string.Empty;
        if (GameDataMng.UserInfo.SysNoticeList != null && GameDataMng.UserInfo.SysNoticeList.Count > 0)
        {
            GongGaoMsg msg = GameDataMng.UserInfo.SysNoticeList[0];
            // Type 2 notices take a colour tag from the string table; every other notice is white.
            if (msg.Type == 2)
            {
                color = edStr.Inst.GetStr("TIAOZHAN_BLUE");
            }
            else
            {
                color = "[#ffffff]";
            }
            // The notice is removed from the queue, so each server notice is shown once.
            GameDataMng.UserInfo.RemoveOneMsg(0);
            strShow = msg.Text;
        }
        if (string.IsNullOrEmpty(strShow) && GameDataMng.GameInfo.NoticeTips != null)
        {
            color = "[#ffffff]";
            // Configured tips cycle by index modulo the key count. With 3 keys and
            // SysNoticeListIndex 4, key position 1 is used.
            strShow = GameDataMng.GameInfo.NoticeTips[defaultMsgCntList[SysNoticeListIndex % defaultMsgCntList.Count]];
            SysNoticeListIndex++;
        }
        return strShow;
    }

    private int ChangListItem(string textMsgPre,string textMsgNext)
    {
        string[] msgsPre = textMsgPre.Split(new char[] { '\n' });
        string[] msgsNext = textMsgNext.Split(new char[] { '\n' });
        // Both Split results have at least one element, so maxLength is at least 2.
        maxLength = msgsPre.Length + msgsNext.Length;
        for (int i = 0; i < maxLength; ++i)
        {
            // The list only grows; rows beyond maxLength keep their old text.
            if (i >= scrollList.Count)
            {
                scrollList.AddItem(ComUICtrl.CreateComponent<GongGaoItem>(null));
            }
            GongGaoItem item = scrollList.GetItem(i) as GongGaoItem;
            if (i < msgsPre.Length)
                item.TextMsg = color + msgsPre[i];
            else
                item.TextMsg = color + msgsNext[i - msgsPre.Length];
        }
        // This positions the list at the last previous line. For 2 previous and 3 new lines:
        // (2-1)/(5-1) = 0.25, then 2 is returned.
        scrollList.ScrollListTo((msgsPre.Length-1)*1f / (maxLength-1));
        return msgsPre.Length;
    }
}
/// <summary>
/// Single-line row for the ticker; TextMsg reads and writes its left-anchored text.
/// </summary>
public class GongGaoItem : UIListItemContainer
{
    SpriteText textSprite;
    public string TextMsg
    {
        get
        {
            return textSprite.Text;
        }
        set
        {
            textSprite.Text = value;
        }
    }
    protected override void Awake()
    {
        base.Awake();
        textSprite = ComUICtrl.CreatText(this.gameObject, new Vector3(-54.1665f, 0f, 0f), "GongGao", " ", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 120);
    }
}
