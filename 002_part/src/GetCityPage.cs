/*
 * Full-screen page announcing a city the player has gained. Init looks the city up in AreaCityInfo
 * and, when found, draws its name, a randomised occupancy description, two buttons and a rotating
 * glow; an unknown ID is only logged. Start separately adds the animated title and a
 * half-transparent black backdrop. The right-hand button runs the Return action passed to Init and
 * also destroys the page.
 */
using System;
using UnityEngine;

class GetCityPage : PageBase
{
    Goblin title;
    Goblin huoDeWenZi;

    Action returnAction;
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public void Init(int cityID, Action Return)
    {
        OneAreaCityInfo cityInfo = null;
        returnAction = Return;
        if (GameDataMng.GameInfo.AreaCityInfo.TryGetValue(cityID, out cityInfo))
        {
            CreateCityInfo(cityInfo);
            CreateEffect();
        }else
        {
            MyDebug.LogError("Wrong city ID : " + cityID);
        }
    }

    void CreateCityInfo(OneAreaCityInfo cityInfo)
    {
        // Both levels default to 0: cityLevel when the user does not own the city, curLevel when
        // the city has no entry.
        int cityLevel = 0;
        int curLevel = 0;
        if (GameDataMng.UserInfo.citys.ContainsKey(cityInfo.ID))
            cityLevel = GameDataMng.UserInfo.citys[cityInfo.ID].PentAll;
        if (GameDataMng.GameInfo.AreaCityInfo.ContainsKey(cityInfo.ID))
            curLevel = GameDataMng.GameInfo.AreaCityInfo[cityInfo.ID].Occupancy;

        Goblin.CreateSimple(transform, new Vector3(0, 40.9404f, -5), "CityFightUIInfo/cheng_" + 5, anchor: GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(gameObject, new Vector3(0, 7.764252f, -5), "CityName", edStr.Inst.GetStr("HUO_DE") + " <" + GameDataMng.GameInfo.AreaCityInfo[cityInfo.ID].Name + "> ", Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, width: 100.0f);
        // Random.Range with int bounds excludes the upper one, so the key is one of ZHAN_YOU_DU_1
        // to ZHAN_YOU_DU_5. The upgrade hint is appended only when cityLevel + 1 equals curLevel,
        // for example PentAll 2 and Occupancy 3.
        ComUICtrl.CreatText(gameObject, new Vector3(0, -23.19336f, -1), "descr", string.Format(edStr.Inst.GetStr("ZHAN_YOU_DU_" + UnityEngine.Random.Range(1, 6)), cityInfo.Name, GetColor(cityLevel - 1), GetColor(cityLevel))
             + edStr.Inst.GetStr("COMMON_TIP_COLOR") + (cityLevel + 1 == curLevel ? edStr.Inst.GetStr("TAO_FA_TI_SHENG") : string.Empty), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, width: 120.0f);
        Goblin.Create(transform, "HuaBian", new Vector3(0, -18.26122f, -5), gbd_GainCardInfo.MidBG_Treasure);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-30f, -56.13522f, -5), MainMenuMeths.Inst.CreateGongChengZhanPage, edStr.Inst.GetStr("TAO_FA_CHENG_CHI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center);
        var jixuBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(30f, -56.13522f, -5), returnAction, edStr.Inst.GetStr("JI_XU_REN_WU"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center);
        // Adds DestroySelf to the callback that already holds returnAction, so continuing also
        // removes this page.
        jixuBtn.ButtonCallBack += DestroySelf;
    }

    /// <summary>
    /// Only 0 gets the red prefix; every other value, negatives included, gets green. For an
    /// unowned city cityLevel is 0, so the description receives GetColor(-1) in green and
    /// GetColor(0) in red.
    /// </summary>
    string GetColor(int num)
    {
        if(num == 0)
        {
            return edStr.Inst.GetStr("COMMON_RED") + num;
        }else
        {
            return edStr.Inst.GetStr("COMMON_GREEN") + num;
        }
    }

    void CreateEffect()
    {
        var guang = Goblin.CreateSimple(transform, new Vector3(0f, 38.15884f, -1), "GainCardInfo/guang");
        guang.transform.localScale = Vector3.one * 2;
        // The glow starts at twice its size, punches its scale for 3 seconds, and spins 360
        // degrees every 3 seconds in an endless linear loop.
        iTween.PunchScale(guang.gameObject, new Vector3(10, 10, 0), 3);
        iTween.RotateAdd(guang.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }

    public override void Start()
    {
        base.Start();
        title = Goblin.Create(transform, "GainCardInfo/Title", new Vector3(0f, 85.68652f, 0), gbd_GainCardInfo.Title_GainCard);
        huoDeWenZi = Goblin.Create(title.transform, "GainCardInfo/txt", new Vector3(2.5f, -2.974091f, -1), gbd_GainCardInfo.HuoDe);
        huoDeWenZi.SetCellTexture("GainCardInfo/tao", 0, 0);
        huoDeWenZi.SetCellTexture("GainCardInfo/fa", 1, 0);
        huoDeWenZi.SetCellTexture("GainCardInfo/shi", 2, 0);
        huoDeWenZi.SetCellTexture("GainCardInfo/jian", 3, 0);
        // The title text slides in from y 90 to its placed position over half a second.
        iTween.MoveFrom(huoDeWenZi.gameObject, new Vector3(2.5f, 90, 1), 0.5f);
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.forward, 0.5f);
    }
}
