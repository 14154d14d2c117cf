/*
 * Builds a share popup. Start draws a full-screen black backdrop, then a frame holding a title, a
 * description and the share text. It then adds one reward tile per entry of the config's
 * ShareData, and finally a share button. The config must be assigned through FaceBookInfo before
 * Start runs, because both Start and the button callback read it. The button posts the share text,
 * or starts binding when no account is bound yet.
 */
using System.Collections.Generic;
using UnityEngine;

class FaceBook : QingbaoPageBase
{
    public class ShareData
    {
        public int Day;
        public int RewardID;
        public string Name;
    }

    public class FaceBookShareConfig
    {
        public string ShareTest;
        public Dictionary<int, ShareData> ShareData;
    }

    protected override EPageType PageType
    {
        get
        {
            return EPageType.FacebookShare;
        }
    }

    private FaceBookShareConfig faceBookInfo;
    public FaceBookShareConfig FaceBookInfo
    {
        set
        {
            this.faceBookInfo = value;
        }
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0F);
        Goblin backGround = Goblin.CreateSimple(transform, new Vector3(0, 0, -1), "FenXiang/kuangBG");
        ComUICtrl.CreatText(backGround.gameObject, new Vector3(0, 42.58898f, -5), "Title", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("FACEBOOK_FEN_XIANG"));
        ComUICtrl.CreatText(backGround.gameObject, new Vector3(0, -23.89600f, -5), "Desc", edStr.Inst.GetStr("MEI_TIAN_FEN_XIANG"));
        ComUICtrl.CreatText(backGround.gameObject, new Vector3(0, 30.31526f, -5), "Context", faceBookInfo.ShareTest, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center);
        float startPosX = -51.43914f;
        float distancePos = 17.14638f;
        float startPosY = -38.00953f;
        foreach (KeyValuePair<int, ShareData> item in faceBookInfo.ShareData)
        {
            string quanCodeName = "FenXiang/kuang_";

            // Entries whose Day is at or below the user's ShareNum get the kuang_2 frame and the
            // rest get kuang_1; with ShareNum 3, days 1 to 3 use kuang_2.
            if (item.Value.Day <= GameDataMng.UserInfo.ShareNum)
            {
                quanCodeName += 2;
            }
            else
            {
                quanCodeName += 1;
            }

            // X comes from the dictionary key, not from enumeration order: key 3 gives -51.43914 +
            // 3 * 17.14638 = 0, the centre.
            Goblin shareGoblin = Goblin.CreateSimple(backGround.transform, new Vector3(startPosX + item.Key * distancePos, startPosY, -1), quanCodeName);
            ComUICtrl.CreatText(shareGoblin.gameObject, Vector3.back, "Reward", item.Value.Name + "\n" + GameDataMng.GameInfo.BagReward[item.Value.RewardID].GetStr(), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
        }

        CreateBtn();
    }

    void CreateBtn()
    {
        ComUICtrl.CreateImageButton(gameObject, new Vector3(46.62295f, -11.73521f, -10), "FenXiang/btn", FenXiangBtnCallBack, string.Empty);
    }

    void FenXiangBtnCallBack()
    {
        if (SocialNetworkFactory.getSocialNetworkHelper().IsBind())
        {
            SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.FacebookShare;
            SocialNetworkFactory.getSocialNetworkHelper().Post(faceBookInfo.ShareTest);
        }
        else
        {
            // A press while unbound only calls Bind; nothing is posted until a later press finds
            // IsBind true.
            SocialNetworkFactory.getSocialNetworkHelper().Bind();
        }
    }
}
