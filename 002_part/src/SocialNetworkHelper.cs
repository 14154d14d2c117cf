/*
 * Base social-network helper with the shared bonus and bind handling. The platform subclasses
 * override Bind, Post and Unbind. OnBindCallback and OnPost talk to the server. Callers set the
 * static Bonus before posting, and OnPost reads it to choose which reward endpoint to call; each
 * endpoint's reply shows a tip or a reward chest.
 */
using UnityEngine;
using LitJson;

public class SocialNetworkHelper
{
    public enum EBonus
    {
        None,                           //不给奖励
        ShengJiJiangLi,                 //升级奖励
        ChouKaJiangLi,                  //抽卡奖励
        JueXingJiangLi,                 //觉醒奖励
        JinShengJiangLi,                //进升奖励
        ChuCiBangDingWeiBoJiangLi,      //绑定微博奖励
        TiLiBuMan,                      //体力回满分享奖励
        JunLingBuMan,                   //军令回满分享奖励
        FacebookShare,                   //Facebook分享奖励
    }
    /// <summary>
    /// Shared by all helpers and set by the caller before a post. Only SocialNetworkDialog.Cancel
    /// and the bind-reward path change it here, and OnPost reads it without resetting it.
    /// </summary>
    public static EBonus Bonus = EBonus.None;
    
    public virtual void Init()
    {
        
    }

    public virtual void Bind()
    {

    }

    public virtual bool IsBind()
    {
        // Reads the server's generic SNS bind flag; only 1 counts as bound.
        return GameDataMng.UserInfo.IsBindSNS == 1;
    }

    public virtual void OnBind(string name)
    {
    }

    protected void refleshWeiboButton()
    {
        // Does nothing when no active object named "SettingPage" exists, for example when the
        // settings page is closed.
        GameObject go = GameObject.Find("SettingPage");
        if (go != null)
        {
            go.SendMessage("RefleshWeiboButton");
        }
    }

    protected virtual void OnBindCallback(JsonData data)
    {
        MyDebug.Log("OnBindCallback");
        // 2 is the failure default. int.TryParse writes 0 when it fails, which would mean success
        // here, so the reset is needed.
        int result = 2;
        try
        {
            if (!int.TryParse((string)data["result"], out result))
            {
                result = 2;
            }
        }
        catch (System.Exception e)
        {
            MyDebug.LogError(e.ToString() + data.ToJson());
        }
        // On success, the reward in "UpdateMsg" is shown in a chest. When that chest closes, Bonus
        // is set and the share dialog opens with the tip formatted with 200. Its Send button then
        // leads to OnPost claiming the bind bonus.
        if (result == 0)
        {
            refleshWeiboButton();
            try
            {
                bagReward rd = GameDataMng.JsonToObject<bagReward>(data["UpdateMsg"]);
                cBaoXiang bag = MyPanelBase.CreatePanel<cBaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -37f));
                bag.SetData(rd, () =>
                {
                    Bonus = EBonus.ChuCiBangDingWeiBoJiangLi;
                    SocialNetworkDialog page = PagesRoot.CreatePage<SocialNetworkDialog>(false);
                    page.Tip = string.Format(edStr.Inst.GetStr("WEI_BO_TIP_JIA_TONG_QIAN"), 200);
                    page.Content = edStr.Inst.GetStr("WEI_BO_CONTENT_BAND_DING");
                });
            }
            catch 
            { }
        }
        else if (result == 1)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_YI_BANG_DING"), 2.5f);
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_BANG_DING_CHU_CUO"), 2.5f);
        }
    }

    public virtual void OnBindDidCancel()
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_QU_XIAO_DENG_LU"), 2.5f);
    }

    public virtual void OnBindError()
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_BANG_DING_CHU_CUO"), 2.5f);
    }

    public virtual void Follow()
    {
      
    }

    public virtual void Unbind()
    {
    }

    public virtual void Post(string text)
    {
    }

    public virtual void OnPost()
    {
        // Each bonus maps to its own "sns" action. FacebookShare instead calls
        // "Activity"/"facebookShare" with one empty name/value pair. None sends nothing.
        switch (Bonus)
        {
            case EBonus.ChouKaJiangLi:
                new WebRequest("sns", "chouka", OnChouKa);
                break;
            case EBonus.ChuCiBangDingWeiBoJiangLi:
                new WebRequest("sns", "bangdingweibo", OnBangDingWeibo);
                break;
            case EBonus.JinShengJiangLi:
                new WebRequest("sns", "jinsheng", OnJinSheng);
                break;
            case EBonus.JueXingJiangLi:
                new WebRequest("sns", "juexing", OnJueXing);
                break;
            case EBonus.JunLingBuMan:
                new WebRequest("sns", "junling", OnJunLingBuMan);
                break;
            case EBonus.ShengJiJiangLi:
                new WebRequest("sns", "shengji", OnShengJi);
                break;
            case EBonus.TiLiBuMan:
                new WebRequest("sns", "tili", OnTiLiBuMan);
                break;
            case EBonus.FacebookShare:
                new WebRequest("Activity", "facebookShare", OnFacebookShare, string.Empty, string.Empty);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// This callback and the next five ignore the reply and show the same reward-sent tip.
    /// </summary>
    void OnBangDingWeibo(JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG"), 2.5f);
    }

    void OnChouKa(JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG"), 2.5f);
    }

    void OnJinSheng(JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG"), 2.5f);
    }

    void OnJueXing(JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG"), 2.5f);
    }

    void OnJunLingBuMan(JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG"), 2.5f);
    }

    void OnShengJi(JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG"), 2.5f);
    }

    void OnTiLiBuMan(JsonData data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG"), 2.5f);
    }

    /// <summary>
    /// 脸书分享领取奖励
    /// </summary>
    void OnFacebookShare(JsonData msg)
    {
        // Shows the YuanBao amount from RewardMsg in a chest; closing it goes to the main page
        // list. If the reply has no RewardMsg, fi.RewardMsg is null and reading YuanBao throws.
        FenXiangInfo fi = GameDataMng.JsonToObject<FenXiangInfo>(msg);

        cBaoXiang bag = MyPanelBase.CreatePanel<cBaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -37f));
        bag.SetDataYuanBao(fi.RewardMsg.YuanBao, ()=> 
        {
            PagesRoot.CreatePageAtRoot<cMainPageList>();
        });
    }

    /// <summary>
    /// Mirrors the reply read by OnFacebookShare: a RewardMsg object holding an integer YuanBao.
    /// </summary>
    public class FenXiangInfo
    {
        public RewardInfo RewardMsg;
        public class RewardInfo
        {
            public int YuanBao;
        }
    }

    public virtual void OnPostError()
    {
        
    }
}
