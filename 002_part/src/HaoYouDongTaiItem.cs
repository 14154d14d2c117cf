/*
 * List row describing one friend activity entry. SetItemData stores the data inside a deferred
 * action along with an update callback. Start2 builds the background and the text, runs that
 * action, and then formats the entry. For a "toast" entry with Params 1 or 2, one of two phrases
 * follows the friend name. For an "upgrade" entry, a format string gets the name and Params. Both
 * kinds also place a happen-time label.
 */
using UnityEngine;
using System;
using LitJson;

public class HaoYouDongTaiItem : UIListItemContainer
{
    FriendDynamicInfo friendDynamicInfo;
    System.Action initAction;
    System.Action acUpdateAction;
    SpriteText haoYouDongTai;
    ImageButton ibImageButton;

    public HaoYouDongTaiItem()
        : base()
    {

    }

    public override void Start2()
    {
        base.Start2();
        Goblin.Create(transform, "CommonBg/txtbg", new Vector3(0f, 0f, 5f), gbd_CommonBg.txtbg);
        haoYouDongTai = ComUICtrl.CreatText(this.gameObject, new Vector3(-44f, 5f, 0f), "name",
            string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        // SetItemData must be called before Start2. This line sets friendDynamicInfo, which the
        // next call reads.
        initAction.Invoke();
        CreatDynamicItem(friendDynamicInfo);
    }

    public void SetItemData(FriendDynamicInfo friendDynamicInfo, System.Action updateAction)
    {
        initAction = delegate()
        {
            this.friendDynamicInfo = friendDynamicInfo;
        };
        acUpdateAction = updateAction;
    }

    void CreatDynamicItem(FriendDynamicInfo info)
    {
        // Any other Type, or a toast with another Params value, leaves the text empty and adds no
        // time label.
        if (info.Type == "toast")
        {
            if( info.Params == 1)
            {
                CreatItem(info,edStr.Inst.GetStr("ZHU_DONG_JING_JIU"));
            }
            else if ( info.Params == 2)
            {
                CreatItem(info,edStr.Inst.GetStr("HUI_JING_LE_NI"));
            }
        }
        else if (info.Type == "upgrade")
        {
            CreatGradeItem(info);
        }
    }

    void CreatItem(FriendDynamicInfo info,string infoString)
    {
        MyTime.HappenTime(gameObject, info.Time, new Vector3(-57.0f, 11.0f, -1.0f));
        haoYouDongTai.Text = info.Name + " " + infoString;
    }

     void CreatGradeItem(FriendDynamicInfo info)
     {
         MyTime.HappenTime(gameObject, info.Time, new Vector3(-57.0f, 11.0f, -1.0f));
         // The format string receives the name as {0} and Params as {1}.
         haoYouDongTai.Text = string.Format( edStr.Inst.GetStr("SHENG_ZHI_JI_JI_LE") , info.Name, info.Params.ToString());
     }

    ImageButton CreateLeftButton(string btnText, System.Action callBack)
    {
        ibImageButton = ComUICtrl.CreateImageButton(gameObject, new Vector3(42.0f, -4.0f, -6f), "CommonBtnUI/botton", callBack, btnText);
        return ibImageButton;
    }

    void DoToaset()
    {
        // The friend ID is sent as a name/value pair in the request parameters.
        new WebRequest("userFriends", "toast", DoToasetCallBack, new string[2] { "friendID", friendDynamicInfo.FriendID.ToString()});
    }


    void DoToasetCallBack(JsonData msg)
    {
        string popStr = edStr.Inst.GetStr("FIGHTRESULT_GAINGOLD");
        
        
        // The tip appends the gold and intimacy values currently held in UserInfo.
        popStr += GameDataMng.UserInfo.Gold;

        popStr += "\n" + edStr.Inst.GetStr("HUO_DE_YOU_QING_DIAN");
        popStr += GameDataMng.UserInfo.Intimacy;
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(popStr, 2.5f);
    }

    void UpdatePanel()
    {
        // This needs ibImageButton to have been created by CreateLeftButton.
        ibImageButton.controlIsEnabled = false;
        
    }
}
