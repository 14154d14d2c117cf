/*
 * Shows queued chat messages one at a time as banners. SetData appends messages and sorts them
 * oldest first. Update starts the next banner only when none is showing, global chat display is on
 * and no guide is running. When the queue is empty the panel destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
//大喇叭聊天
public class DaLaBaChatPanel : MyPanelBase
{
    List<ChatContext.SingleChatContext> textlist = new List<ChatContext.SingleChatContext>();
    Goblin bg;
    DisplayASentence book;
    int cnt = 300;
    List<UIScrollList> singleTextList = new List<UIScrollList>();
    public void SetData(ChatContext chatContext)
    {
        textlist.AddRange(chatContext.Chat.Values);
        // Ascending Time puts the oldest message at index 0. List.Sort is not stable, so messages
        // with equal Time may show in either order.
        textlist.Sort((x, y)=>{ return System.Collections.Generic.Comparer<int>.Default.Compare(x.Time, y.Time); });
    }

    protected override void Update()
    {
        base.Update();
        // After the banner destroys its own GameObject, Unity's overloaded == makes book compare
        // equal to null, which lets the next message start.
        if (book == null && MainMenuMeths.Inst.showGlobalChat && !NewGuidePage.isGuiding)
        {
            ShowText();
        }
    }

    void ShowText()
    {
        if (textlist.Count == 0)
        {
            Destroy(gameObject);
            return;
        }
        var m = textlist[0];
        string title = edStr.Inst.GetStr("COMMON_BlUE") + m.NickName + " " + edStr.Inst.GetStr("COMMON_RED") + edStr.Inst.GetStr("HOU") + edStr.Inst.GetStr("quanJiao_maoHao") + edStr.Inst.GetStr("COMMON_WHITE") + m.Content;
        book = ComUICtrl.CreateComponent<DisplayASentence>(transform, new Vector3(0, 81.11473f, -10));
        book.SetData(0.3f, title);
        // The head is dropped only after its banner exists, so index 0 is always the next message
        // to show.
        textlist.Remove(textlist[0]);
    }
}
