/*
 * Builds the feedback page. A vertical scroll list holds the multiple-choice questions read from
 * the xuanzeti resource, then a free-text item, a send button and a black background as list
 * entries. Sending joins each question's letter in list order and posts it with the free text as a
 * userFeedBack request. The reply shows a tip and destroys the page.
 */
using System;
using LitJson;
using UnityEngine;
public class yiJianShouJiPage : PageBase
{
    UIScrollList scrollList;
    ImageButton Btn_QueDing;



    public override void Start()
    {
        base.Start();
        scrollList = ComUICtrl.CreatScrolList(gameObject, new Vector3(0, -5.5f, 0), "list", new Vector2(135, 152), true, UIScrollList.ORIENTATION.VERTICAL, 0);
        CreateXuZeTi();
    }
    void CreateXuZeTi()
    {
        // Resources.Load gives null if the asset is missing, and reading text then throws.
        TextAsset temp = Resources.Load("xuanzeti") as TextAsset;
        cXuanZeTi cxuanzetiobj = JsonMapper.ToObject<cXuanZeTi>(temp.text);
        scrollList.ClearList(true);
        // Questions enter the list in the dictionary's enumeration order, which also sets the
        // order of the letters sent.
        foreach (var item in cxuanzetiobj.xuanZeTi)
        {
            xuanZeTiItem temp_QuestionBck = ComUICtrl.CreateComponent<xuanZeTiItem>(transform, Vector3.zero);
            temp_QuestionBck.SetData(item.Key, item.Value);
            scrollList.AddItem(temp_QuestionBck);
        }
        LiuYanItem liuYanItem = ComUICtrl.CreateComponent<LiuYanItem>(transform, Vector3.zero);
        scrollList.AddItem(liuYanItem);

        Btn_QueDing = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 0, -5),"CommonBtnUI/botton", SendStringToServer, edStr.Inst.GetStr("FA_SONG"));
        // The button and the background are wrapped in UIListItemContainer so the list accepts
        // them as items.
        scrollList.AddItem(Btn_QueDing.gameObject.AddComponent<UIListItemContainer>()); 
        ImageButton btn_backGround = ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, -1), 20, 50);
        scrollList.AddItem(btn_backGround.gameObject.AddComponent<UIListItemContainer>());
    }
    void SendStringToServer()
    {
        string xuanZeTiString = string.Empty;
        string liuYanString = string.Empty;
        // Items are recognised by their components, and letters are joined in list order: answers
        // B, none and D give "BXD". The tip below shows only when the list holds no question item.
        for (int i = 0; i < scrollList.Count; i++)
        {
            IYiJianListItem temp_item = scrollList.GetItem(i) as IYiJianListItem;
            if (scrollList.GetItem(i).gameObject.GetComponent<xuanZeTiItem>() != null)
            {
                xuanZeTiString += temp_item.GetSendString();
            }
            if (scrollList.GetItem(i).gameObject.GetComponent<LiuYanItem>() != null)
            {
                liuYanString += temp_item.GetSendString();            
            }       
        }
        if (string.IsNullOrEmpty(xuanZeTiString))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("NO_JIAN_YI"), 2.5f);
        }
        else
        {
            new WebRequest("userFeedBack", string.Empty, SendYiJianCallBack, "xuanZeTiStr", xuanZeTiString, "liuYanStr", liuYanString);
        }
    }
    void SendYiJianCallBack(JsonData msg)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(edStr.Inst.GetStr("FA_SONG_CHENG_GONG"), 2.5f);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
