/*
 * Plays a staged result screen after a battle, then hands off to a gift chest panel. Init must
 * supply the battle info, both callbacks and the reward before Start runs. Start shows the win
 * image, Start2 slides in the two grade rows, and CreateRank slides in three ranking rows, all by
 * iTween moves whose onComplete strings name CreateHarmAdd, CreateTimeAdd and CreateFullScreenBtn,
 * so those method names must keep matching the strings. The full-screen button swaps m_Root for a
 * gift view, whose own button replaces this panel with cBaoXiang and passes on the reward and
 * endAction.
 */
using UnityEngine;
using System;

class ScoreLevelPanel : MyPanelBase
{

    BattleInfo battleInfo;
    Action endAction;
    Action desUserInfo;
    /// <summary>
    /// Container for the visible content; CreateRoot replaces it and destroys any previous one.
    /// </summary>
    GameObject m_Root;
    bagReward reward;
    Goblin picWin;
    Goblin scoreBG;
    string mainPath = "TiaoZhan/";

    public void Init(BattleInfo battleInfo, Action endAction, Action desUserInfo, bagReward reward)
    {
        this.battleInfo = battleInfo;
        this.endAction = endAction;
        this.desUserInfo = desUserInfo;
        this.reward = reward;
    }

    public override void Start()
    {
        base.Start();

        CreateRoot(Vector3.zero);

        //背景
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.4f);

        //胜利字样
        picWin = Goblin.CreateSimple(m_Root.transform, new Vector3(0, 60, -1), mainPath + "win", null, GBE_Anchor.MiddleCenter);
        // The image scales in from 3x over 0.6 s and, after a 1.6 s delay, moves up to y 120;
        // Start2 gets a 1.7 s delay so the rows come after that.
        iTween.ScaleFrom(picWin.gameObject, iTween.Hash("x", 3, "y", 3, "easeType", iTween.EaseType.spring, "time", 0.6f));
        iTween.MoveTo(picWin.gameObject, iTween.Hash("y", 120, "time", 0.5f, "delay", 1.6f));

        Start2(1.7f);
    }

    void Start2(float timeDelay)
    {
        //评分表
        scoreBG = Goblin.CreateSimple(m_Root.transform, new Vector3(0, 50, -1), mainPath + "fire", null, GBE_Anchor.MiddleCenter);
        Vector3 kindScale = new Vector3(1.4f, 1.4f, 1);
        // Both grade rows start at x 130 and are tweened to x 0 below.
        GameObject oneObj1 = ComUICtrl.CreateObj(scoreBG.gameObject, new Vector3(130, 14.23561f, -1), "HarmObj");
        Goblin.CreateSimple(oneObj1.transform, new Vector3(-33.51525f, 0, 0), mainPath + "zi_shanghaipingjia", null, GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(oneObj1.transform, new Vector3(7.244728f, 0, -1), DetermineLevel(battleInfo.HarmSorce), null, GBE_Anchor.MiddleCenter);

        GameObject oneObj2 = ComUICtrl.CreateObj(scoreBG.gameObject, new Vector3(130, -20.9527f, -1), "TimeObj");
        Goblin.CreateSimple(oneObj2.transform, new Vector3(-33.51525f, 0, 0), mainPath + "zi_shijianpingjia", null, GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(oneObj2.transform, new Vector3(7.244728f, 0, -2), DetermineLevel(battleInfo.TimeSorce), null, GBE_Anchor.MiddleCenter);

        float timeFlay = 0.5f;
        // onComplete names a method that iTween calls on gameObject, so each bonus text appears
        // only when its row arrives; the time row starts 0.3 s after the harm row. The ranking
        // rows then wait for the travel time plus the delay, e.g. 0.5 + 1.7 = 2.2 s.
        iTween.MoveTo(oneObj1, iTween.Hash("x", 0, "easeType", iTween.EaseType.spring, "time", timeFlay, "onComplete",
           "CreateHarmAdd", "onCompleteTarget", gameObject, "delay", timeDelay));
        iTween.MoveTo(oneObj2, iTween.Hash("x", 0, "onComplete", "CreateTimeAdd", "onCompleteTarget", gameObject,
            "easeType", iTween.EaseType.spring, "time", timeFlay, "delay", timeDelay + 0.3f));

        //刷新积分
        CreateRank(timeFlay + timeDelay);

    }

    void CreateHarmAdd()
    {
        Vector3 kindScale = new Vector3(1.4f, 1.4f, 1);
        // Bonus text for the harm grade, drawn at the same y as the harm row, using the localized
        // JIA_ZHAN_GONG format.
        int num = battleInfo.HarmSorceIntergral;
        ComUICtrl.CreatText(scoreBG.gameObject, new Vector3(34, 14.23561f, -1), "HarmAdd",
            string.Format(edStr.Inst.GetStr("JIA_ZHAN_GONG"), num), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = kindScale;
    }

    void CreateTimeAdd()
    {
        Vector3 kindScale = new Vector3(1.4f, 1.4f, 1);
        // Same as CreateHarmAdd, but for the time grade row.
        int num = battleInfo.TimeSorceIntergral;
        ComUICtrl.CreatText(scoreBG.gameObject, new Vector3(34, -20.9527f, -1), "TimeAdd",
            string.Format(edStr.Inst.GetStr("JIA_ZHAN_GONG"), num), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = kindScale;
    }

    GameObject CreateOneItem(Vector3 pos, string texPath, string value)
    {
        GameObject oneItem = ComUICtrl.CreateObj(m_Root, pos, "OneItem");
        Vector3 kindScale = new Vector3(1.6f, 1.6f, 1);
        float textPosX = 14.1f;
        // The text x ends up at 14.1 + 11.85575 = 25.95575, with the text anchored at its middle
        // right.
        textPosX += 11.85575f;
        float textPosY = 0.775f;
        Goblin.CreateSimple(oneItem.transform, new Vector3(-30f, 0, -1), mainPath + texPath, null, GBE_Anchor.MiddleLeft);
        ComUICtrl.CreatText(oneItem.gameObject, new Vector3(textPosX, textPosY, -1), texPath + "_Value", value, Color.white, FontSize.BIG,
          SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0).transform.localScale = kindScale;

        return oneItem;
    }

    void CreateRank(float timeDelay)
    {
        // Rows step down by dis, giving y values -3, -16 and -29; each starts at x 104, and each
        // value carries a colour tag prefix.
        float beginPos = -3;
        float dis = -13;
        GameObject zZhanGongZhi = CreateOneItem(new Vector3(104, beginPos, -1), "zi_zongzhangong", "[#fdee3e]" + GameDataMng.UserInfo.BossIntergral);
        beginPos += dis;
        GameObject meiRiZhanLing = CreateOneItem(new Vector3(104, beginPos, -1), "zi_meirizhangongpaiming", "[#00fcf4]" + GameDataMng.UserInfo.DailyRank);
        beginPos += dis;
        GameObject zongZhanGongPaiMing = CreateOneItem(new Vector3(104, beginPos, -1), "zi_zongzhangongpaiming", "[#fe9601]" + GameDataMng.UserInfo.BossRank);

        // Staggered by 0.3 s; only the last row's completion calls CreateFullScreenBtn, so the
        // continue prompt appears after all three rows have arrived.
        iTween.MoveTo(zZhanGongZhi, iTween.Hash("x", 0, "time", 1, "easeType", iTween.EaseType.spring, "delay", timeDelay));
        iTween.MoveTo(meiRiZhanLing, iTween.Hash("x", 0, "time", 1, "delay", timeDelay + 0.3f, "easeType", iTween.EaseType.spring));
        iTween.MoveTo(zongZhanGongPaiMing, iTween.Hash("x", 0, "time", 1, "onComplete", "CreateFullScreenBtn", "onCompleteTarget", gameObject,
            "easeType", iTween.EaseType.spring, "delay", timeDelay + 0.6f));
    }

    string DetermineLevel(int level)
    {
        string returnStr = string.Empty;
        // Grades 1 to 7 map to ss, s, a, b, c, d, e, and any other value, including 0, gives f;
        // e.g. 3 returns TiaoZhan/level_a.
        switch (level)
        {
            case 1: returnStr = "ss"; break;
            case 2: returnStr = "s"; break;
            case 3: returnStr = "a"; break;
            case 4: returnStr = "b"; break;
            case 5: returnStr = "c"; break;
            case 6: returnStr = "d"; break;
            case 7: returnStr = "e"; break;
            default: returnStr = "f"; break;
        }
        return mainPath + "level_" + returnStr;
    }

    /// <summary>
    /// 创建全屏按钮
    /// </summary>
    void CreateFullScreenBtn()
    {
        var fullBtn = ComUICtrl.CreateBlinkBase(gameObject, null, 0, 1, "[#fdfd7f]" + edStr.Inst.GetStr("DIAN_JI_JI_XU"), new Vector3(1.75f, 1.75f, 1), -100, -45);
        // On tap, the result view and this button are destroyed, desUserInfo runs, and a fresh
        // root shifted by the given offset holds the gift image and a second prompt.
        fullBtn.ButtonCallBack = delegate
        {
            Destroy(m_Root);
            Destroy(fullBtn.gameObject);

            desUserInfo();

            //创建礼包界面
            CreateRoot(new Vector3(0, 16.86469f, -10));
            GameObject liBaoObj = ComUICtrl.CreateLiBao(m_Root, mainPath + "libao", Vector3.zero, null);

            ComUICtrl.CreateBlinkBase(m_Root, delegate
           {
               // The parent page is looked up before this panel is destroyed, and the new
               // cBaoXiang panel is created under it at z -30 with the stored reward and
               // endAction.
               PageBase parent = PageBase.getParentPage(this.gameObject);

               Destroy(gameObject);
               cBaoXiang page = MyPanelBase.CreatePanel<cBaoXiang>(parent.transform, new Vector3(0, 0, -30));
               page.SetData(reward, endAction);
           }, 1, 1, edStr.Inst.GetStr("DIAN_JI_DA_KAI_LI_BAO"), new Vector3(1.35f, 1.35f, 1), -100, -43);
        };
    }

    void CreateRoot(Vector3 pos)
    {
        if (m_Root != null)
        {
            Destroy(m_Root);
        }
        m_Root = new GameObject("Root");
        m_Root.transform.parent = this.transform;
        // The panel's own localPosition is added to pos, so the root's offset also depends on
        // where the panel itself sits.
        m_Root.transform.localPosition = transform.localPosition + pos;
    }

}
