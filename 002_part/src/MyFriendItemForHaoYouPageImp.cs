/*
 * Draws a friend row for whichever MyFriendItemForHaoYouPage entry is currently bound through
 * ApplySetting. The left spar button refuses at the RenShi level and otherwise calls
 * WebRequestHelper.Qiecuo. updateCtrls greys that button, adds the VIP marker and sets the toast
 * button from the friend's Toast state. A toast click calls Jingjiu, and the reply builds a reward
 * tip, adds QinMiDu to that friend's intimacy and refreshes the row only if it still shows that
 * friend.
 */
using System;
using UnityEngine;
using LitJson;

public class MyFriendItemForHaoYouPageImp : MyFriendItemBase
{
    // 抽象属性
    protected override IItemFriendInfo friendInfoBase { get { return m_itemInfo.friendInfo; } }

    /// <summary>
    /// The star count comes from the card table, using the friend's main card id.
    /// </summary>
    protected override int StarNum { get { return GameDataMng.GameInfo.CardAllInfo[m_itemInfo.friendInfo.MainCardID].Grade; } }

    // 自有属性
    MyFriendItemForHaoYouPage m_itemInfo;

    private TexButton btnQieCuo;
    private TexButton btnJingJiu;

    public void ApplySetting(MyFriendItemForHaoYouPage mfi)
    {
        m_itemInfo = mfi;

        // The lambda reads m_itemInfo when it is clicked, so it follows the entry bound most
        // recently.
        btnQieCuo.ButtonCallBack = ()=>{
            int relationship = m_itemInfo.friendInfo.Intimacy;
            IntimacyType tmpType = UserInfoUtils.getIntimacyType(relationship);
            if (tmpType == IntimacyType.RenShi)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0.0f)).SetData(edStr.Inst.GetStr("BU_NENG_QIE_CUO"), 2.5f);

            }
            else
            {
                WebRequestHelper.Qiecuo(m_itemInfo.friendInfo.FriendID, m_itemInfo.qiecuoCallback);
            }
        };

        // Before Start the controls are not refreshed here; ApplySetting must run at least once so
        // m_itemInfo is set before updateCtrls reads it.
        if (m_started)
        {
            updateCtrls();
        }
    }
    // 接口
    public void SetItemData(FriendInfo friendInfo, Action updateMyFriendPanel,
        Action<JsonData> lookPlayerInfo, Action<MyFriendItemTip> CreatMyFrindItemTipWin)
    {
        if (m_started)
        {
            updateCtrls();
        }
    }


    #region 重写父类以及基类方法
    protected override void Awake()
    {
        base.Awake();

        // 增加切磋按钮功能
        btnQieCuo = CreateLeftButton("qiecuo", null);

        // The toast button gets its text and callback later, from ToastBtn in updateCtrls.
        btnJingJiu = CreateRightButton(string.Empty, null);
    }


    public override void updateCtrls()
    {
        base.updateCtrls();

        // 根据好友亲密度 设置切磋按钮是否可点
        if (UserInfoUtils.getIntimacyType(m_itemInfo.friendInfo.Intimacy) == IntimacyType.RenShi)
        {
            btnQieCuo.SetGray();
        }
        else
        {
            btnQieCuo.SetCommon();
        }

        createVipMarker();
 
        // 景酒按钮
        switch (m_itemInfo.friendInfo.Toast)
        {

            // Clickable states chain DoToast with a local state change that runs at click time,
            // before the reply. NotDrink becomes FriendDrink and MyDrink becomes CupMeetDrink, and
            // both of those later states show a disabled button. Any other value leaves the button
            // as it was.
            case ToastType.NotDrink:
                ToastBtn(edStr.Inst.GetStr("JING_JIU"),
                         new Action(DoToast) + (Action)delegate() { m_itemInfo.friendInfo.Toast = ToastType.FriendDrink; }, true);
                break;

            case ToastType.FriendDrink:
                ToastBtn(edStr.Inst.GetStr("YI_JING_JIU"), null, false);
                break;

            case ToastType.MyDrink:
                ToastBtn(edStr.Inst.GetStr("HUI_JING"),
                         new Action(DoToast) + (Action)delegate() { m_itemInfo.friendInfo.Toast = ToastType.CupMeetDrink; }, true);
                break;

            case ToastType.CupMeetDrink:
                ToastBtn(edStr.Inst.GetStr("SHUANG_FANG_YI_JING"), null, false);
                break;

            default:
                break;
        }

    }



    private void DoToast()
    {
        // The entry is captured so the reply updates this friend even if the row is rebound
        // meanwhile.
        MyFriendItemForHaoYouPage item = m_itemInfo;
        WebRequestHelper.Jingjiu(item.friendInfo.FriendID, msg => DoToastCallback(msg, item));
    }

    private void DoToastCallback(JsonData msg, MyFriendItemForHaoYouPage item)
    {
        string content = string.Empty;
        
        int tmpHongBao = 0;
        // If hongBao is missing or not a string, the exception is swallowed and that line is left
        // out.
        try
        {
            content += String.Format(edStr.Inst.GetStr("HONG_BAO"), (string)msg["hongBao"]) + "\n";
        }
        catch { }

        // tmpHongBao holds the parsed Gold amount. A positive value adds the success prefix and
        // the gold text, for example Gold "50" gives "CHENG_GONG  FIGHTRESULT_GAINGOLD50".
        if (int.TryParse((string)msg["Gold"], out tmpHongBao) && (tmpHongBao > 0))
        {
            content += edStr.Inst.GetStr("CHENG_GONG") + "  ";
            content += edStr.Inst.GetStr("FIGHTRESULT_GAINGOLD");
            content += (string)msg["Gold"];
        }

        int tmpAddIntimacy = 0;
        // The success prefix is added here only if the gold branch did not add it, and the
        // intimacy amount is shown only when it is positive.
        if (int.TryParse((string)msg["Intimacy"], out tmpAddIntimacy))
        {
            if (tmpHongBao <= 0)
            {
                content += edStr.Inst.GetStr("CHENG_GONG") + "  ";
            }
            if (tmpAddIntimacy > 0)
            {
                content += edStr.Inst.GetStr("HUO_DE_YOU_QING_DIAN");
                content += (string)msg["Intimacy"];
            }
        }

        // If nothing was added, the SHA_YE_MEI_YOU text is shown instead of an empty tip.
        if (string.IsNullOrEmpty(content))
        {
            content += edStr.Inst.GetStr("SHA_YE_MEI_YOU");
        }

        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0.0f)).SetData(content, 2.5f);

        // QinMiDu is read as an int, separately from the Intimacy string, and is added to the
        // captured entry's friend info.
        int tmpQinMiDu = (int)msg["QinMiDu"];


        item.friendInfo.Intimacy += tmpQinMiDu;
        // If the row now shows a different friend, its buttons are left alone.
        if (item != m_itemInfo)
        {
            return;
        }
        // The button is disabled first; updateCtrls then reapplies the already-advanced Toast
        // state, whose ToastBtn call also disables it.
        btnJingJiu.Btn.controlIsEnabled = false;
        if(UserInfoUtils.getIntimacyType(friendInfoBase.Intimacy) != IntimacyType.RenShi)
        {
            btnQieCuo.SetCommon();
        }
        updateCtrls();
    }



    private void DoGift()
    {
        PagesRoot.CreatePage<GiftPage>(true).initWithParam(m_itemInfo.friendInfo);
    }

    private void ToastBtn(string btnText, Action methods, bool isControl)
    {
        btnJingJiu.Text = btnText;
        btnJingJiu.ButtonCallBack = methods;
        btnJingJiu.Btn.controlIsEnabled = isControl;
    }

    /// <summary>
    /// Clicking the head fetches this friend's info and passes the reply to the entry's
    /// LookPlayerInfo callback.
    /// </summary>
    protected override void OnButtonHeadCallback()
    {
        WebRequestHelper.GetFriendInfo(m_itemInfo.friendInfo.FriendID, m_itemInfo.LookPlayerInfo);
    }

    #endregion
}
