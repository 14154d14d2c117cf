/*
 * Builds the send tab: a share button using the INVITATION_CODE_SEND_SINA label, followed by the
 * inherited text list. The click opens SettingPage when the social network helper reports no
 * binding. Otherwise it opens SocialNetworkDialog with an empty tip and content formatted with the
 * player's invite code.
 */
using UnityEngine;

class SendCodePanel : CodePanelBase
{
    public override void Start()
    {
        base.Start();
        // 发送新浪微博
        ComUICtrl.CreateImageButton(this.gameObject, new Vector3(0, y_Btn, -1), "CommonBtnUI/botton",
                                     delegate()
                                     {
                                        if (!SocialNetworkFactory.getSocialNetworkHelper().IsBind())
                                         {
                                             PagesRoot.CreatePage<SettingPage>(true);
                                         }
                                         else
                                         {
                                             // Bonus is reset to None before the dialog opens.
                                             SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.None;
                                             var snd = PagesRoot.CreatePage<SocialNetworkDialog>(false);
                                             snd.Tip = string.Empty;
                                             snd.Content = string.Format(edStr.Inst.GetStr("WEI_BO_CONTENT_YAO_QING_MA"), GameDataMng.UserInfo.InviteCode);
                                         }
                                     }, edStr.Inst.GetStr("INVITATION_CODE_SEND_SINA"));
        // Called after base.Start, because that is where the scroll list is created.
        ShowText();
    }
}
