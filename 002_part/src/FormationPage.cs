/*
 * Runs the formation editor and decides which configured lineup effects a nine-cell grid of cards
 * achieves. The page shows the selected card on top and a JiuGongGe grid whose callbacks update
 * that card and the effect button. Confirming sends the achieved effect IDs and the grid indexes
 * to the server; after the reply it refreshes the main menu's card group button and closes.
 * FenXiZhenXing walks every LineupEffect, picks a checker by the effect's Type and a grid range by
 * its Site, and sorts effect IDs into achieved, previously triggered and not achieved. Other pages
 * use it on GetGridsInfo results to total stat bonuses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;
// 武将阵型编辑界面
public class FormationPage : PageBase
{
    // 阵型格子
    private JiuGongGe jiuGongGe;
    // 基础阵型的英雄卡片面板
    private FormationPageItem selectCardInfoPanel;
    // 攻防生命评估按钮
    ImageButton bingFaXiaoGuoBtn;
    public FormationPage()
    {
    }

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    protected void Awake()
    {

        ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, -2.5f, 8), "BattlePage/bg_0", null);
        // 顶部英雄卡片
        GameObject item = new GameObject("CardItem");
        item.transform.parent = gameObject.transform;
        item.transform.localPosition = Vector3.up * 95.07813f;


        // The top panel shows the selected card and the stat bonuses of the current grid.
        selectCardInfoPanel = item.AddComponent<FormationPageItem>();


        ComUICtrl.CreatTiShiText(gameObject, new Vector3(0, 33.20336f, -5), edStr.Inst.GetStr("JIUGONGGE_ZHENXING_TIPS"));
        

        //创建攻防生命评估按钮
        bingFaXiaoGuoBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-40, -60, -20),
        DoBingFaXiaoGuoBtn, string.Empty, "CommonBtnUI/tex_button",SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center).Btn;
        
        // The label is the title plus the number of achieved effects for the lineup from
        // GetGridsInfo. For example, three achieved effects add "(3)" on a second line.
        string bingFaXiaoGuoBtnName = edStr.Inst.GetStr("BING_FA_XIAO_GUO") + "\n(" + FenXiZhenXing(EditUsingCardsPage.GetGridsInfo())[bingFaZhuangTaiType.YiDaCheng].Count.ToString() + ")";
        // This runs before the grid panel exists, so the first bonus text comes from GetGridsInfo.
        // The grid later calls the same method with its own arrangement.
        setBingFaXiaoGuo(EditUsingCardsPage.GetGridsInfo(), bingFaXiaoGuoBtnName);

        // "确认阵型" 按钮
        ComUICtrl.CreateTexButton(gameObject, new Vector3(40, -60, -20),
            OnOK, edStr.Inst.GetStr("QUE_REN_ZHEN_XING"), 
            "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);


        // 阵型内容填充，传入格子信息和武将信息
        jiuGongGe = MyPanelBase.CreatePanel<JiuGongGe>(transform, Vector3.down * 10);
        // Both callbacks are handed to the grid, so selecting a card or moving one refreshes the
        // top panel and the effect button.
        jiuGongGe.init(setSelectCard, setBingFaXiaoGuo);


    }



    //选中棋子变化则改变顶部卡片信息
    private void setSelectCard(int cardID)
    {
        // NoCardID leaves the panel showing the previous card.
        if (cardID != OneCardInfo.NoCardID)
        {
            selectCardInfoPanel.SetCardIDInfo(GameDataMng.UserInfo.cards[cardID]);
        }
    }

    //相应更改阵型带来的加成,此时格子排布不影响主界面
    private void setBingFaXiaoGuo(Dictionary<int, OneCardInfo> GridsInfo, string bingFaXiaoGuoBtnName)
    {
        //此时传参该格子的位置
        selectCardInfoPanel.SetBingFaXiaoGuoJiaCheng(GridsInfo);
        //点击下按钮担心增益数量变化,修正数字标识
        bingFaXiaoGuoBtn.Text = bingFaXiaoGuoBtnName;
    }
    
    public override void Start()
    {
        base.Start();
    }
    //点击增益
    private void DoBingFaXiaoGuoBtn()
    {
        // The effect page receives the grid's current, unconfirmed arrangement.
        BingFaXiaoGuoPage page = PagesRoot.CreatePage<BingFaXiaoGuoPage>(false);
        page.SetData(jiuGongGe.GetGridsInfo());
    }
    // 点击"确认阵型"按钮
    private void OnOK()
    {
        
        // The achieved effect IDs are computed from the edited grid and sent along with its result
        // indexes.
        string bingZhongStr = WebRequest.getArrayString(FenXiZhenXing(jiuGongGe.GetGridsInfo())[bingFaZhuangTaiType.YiDaCheng].ToArray());
        WebRequestHelper.ZhenxingEditorConfirm(bingZhongStr, WebRequest.getArrayString(jiuGongGe.getResultIndexs()), OnOkCallBack);
    }

    /// <summary>
    /// Runs only after the server replies. The menu button is refreshed before this page is
    /// destroyed.
    /// </summary>
    private void OnOkCallBack(LitJson.JsonData msg)
    {
        MainMenuMeths.Inst.SetBtnCardGroup();
        DestroySelf();
    }

    /// <summary>
    /// Checkers test grid positions from hangMin up to, but not including, hangMax.
    /// </summary>
    public delegate bool AnalyseParams(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int,OneCardInfo> gridsCardsInfo);
    /// <summary>
    /// Maps each effect type to its checker. An unknown type logs an error and yields null.
    /// </summary>
    public static AnalyseParams AnalyseLineupEffectTyep(LineupEffectTyep type)
    {
        switch (type)
        {
            case LineupEffectTyep.BingZhong:
                return new AnalyseParams(FenXiBingZhong);
            case LineupEffectTyep.ShuXing:
                return new AnalyseParams(FenXiShuXing);
            case LineupEffectTyep.ID:
                return new AnalyseParams(FenXiID);
            case LineupEffectTyep.ZhuJiang:
                return new AnalyseParams(FenXiZhuJiang);
            default:
                MyDebug.LogError("Wrong LineupEffectType");
                return null;
        }
    }

    /// <summary>
    /// 按阵型效果的类型和格子区域分析当前阵型
    /// 返回已达成、曾经达成、未达成三类阵型效果编号
    /// </summary>
    /// <returns></returns>
    public static Dictionary<bingFaZhuangTaiType, List<int>> FenXiZhenXing(Dictionary<int, OneCardInfo> gridsCardsInfo)
    {
        // Each effect ID ends up in exactly one of the three lists.
        Dictionary<bingFaZhuangTaiType, List<int>> r = new Dictionary<bingFaZhuangTaiType, List<int>>();
        List<int> applied = new List<int>();
        List<int> cahnged = new List<int>();
        List<int> not = new List<int>();
        r.Clear();
        applied.Clear(); cahnged.Clear(); not.Clear();

        foreach (var kv in GameDataMng.GameInfo.LineupEffect)
        {
            // The checker depends on the effect's Type. The grid range it scans depends on its
            // Site.
            AnalyseParams analyseParams = AnalyseLineupEffectTyep(kv.Value.Type);
            switch (kv.Value.Site)
            {
                //0号格范围指9格全部
                case SiteTyep.QuanJun:
                    // QuanJun scans all nine cells, 0 to 8. Qian scans 0 to 2, Zhong 3 to 5, and
                    // Hou 6 to 8.
                    if (analyseParams(0, 9, kv.Value, gridsCardsInfo))
                    {
                        applied.Add(kv.Key);
                        // continue skips the history check below, so an achieved effect is never
                        // also listed as triggered before.
                        continue;
                    }
                    break;
                //1号格船首区域对应3格
                case SiteTyep.Qian:
                    if (analyseParams(0, 3, kv.Value, gridsCardsInfo))
                    {
                        applied.Add(kv.Key);
                        continue;
                    }
                    break;
                //2号格出航区域对应3格
                case SiteTyep.Zhong:
                    if (analyseParams(3, 6, kv.Value, gridsCardsInfo))
                    {
                        applied.Add(kv.Key);
                        continue;
                    }
                    break;
                //3号格船尾区域对应3格
                case SiteTyep.Hou:
                    if (analyseParams(6, 9, kv.Value, gridsCardsInfo))
                    {
                        applied.Add(kv.Key);
                        continue;
                    }
                    break;
                // An unknown Site is never achieved and falls through to the history check.
                default:									
                    break;
            }
            // Effects that are not achieved now but appear in LineupTriggered count as achieved
            // before. If LineupTriggered is null, all of them go to the not-achieved list.
            if (GameDataMng.UserInfo.LineupTriggered != null && GameDataMng.UserInfo.LineupTriggered.ContainsKey(kv.Key))
            {
                cahnged.Add(kv.Key);
            }
            else
            {
                not.Add(kv.Key);
            }
        }
        r.Add(bingFaZhuangTaiType.YiDaCheng, applied);
        r.Add(bingFaZhuangTaiType.CengJingDaCheng, cahnged);
        r.Add(bingFaZhuangTaiType.WeiDaCheng, not);
        return r;
    }

    /// <summary>
    /// 指定兵种的英雄计数达到参数num
    /// </summary>
    /// <param name="hangMin"></param>
    /// <param name="hangMax"></param>
    /// <param name="lineupEffectInfo"></param>
    /// <param name="gridsCardsInfo"></param>
    /// <returns></returns>
    public static bool FenXiBingZhong(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    {
        //满足兵种的英雄张数
        int cnt = 0;
        //统计同类型英雄的张数并和num比较
        for (int i = hangMin; i < hangMax; i++)
        {
            //如果此格位置放了英雄
            if (gridsCardsInfo[i] != null)
            {
                //若兵种类型符合
                if (int.Parse(lineupEffectInfo.Params) == GameDataMng.UserInfo.cards[gridsCardsInfo[i].ID].ArmsID)
                {
                    // Params is parsed as an arms ID, and ArmsID is read from UserInfo.cards. The
                    // check returns true once the count equals Num. Example: Num 2 with matches at
                    // cells 0 and 2 returns true at cell 2. A Num of 0 or less is never hit, so
                    // the result is false.
                    cnt++;
                    //效果限定张数达成则返回true
                    if (cnt == lineupEffectInfo.Num)
                        return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 指定英雄属性相同值的计数达到参数num
    /// </summary>
    /// <param name="hangMin"></param>
    /// <param name="hangMax"></param>
    /// <param name="lineupEffectInfo"></param>
    /// <param name="gridsCardsInfo"></param>
    /// <returns></returns>
    public static bool FenXiShuXing(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    {
        // Params names a property of OneCardInfo, found by reflection. Values are compared as
        // strings.
        string attrName = lineupEffectInfo.Params;
        Type type = typeof(OneCardInfo);
        PropertyInfo prop = type.GetProperty(attrName);
        //字典<属性值 , 相关武将出现次数>
        Dictionary<string, int> dic = new Dictionary<string, int>();
        for (int i = hangMin; i < hangMax; i++)
        {

            if (gridsCardsInfo[i] != null)
            {
                OneCardInfo oneCard = GameDataMng.UserInfo.cards[gridsCardsInfo[i].ID];
                // The value comes from the UserInfo.cards entry with the grid card's ID.
                string val = prop.GetValue(oneCard, null).ToString();
                if (dic.ContainsKey(val))
                {
                    dic[val]++;
                }
                else
                {
                    dic.Add(val, 1);
                }
            }
        }
        foreach (var kv in dic)
        {
            // True when any one value occurs at least Num times. Example: Num 3 with values "2",
            // "5", "2", "2" gives "2" a count of 3, so the result is true.
            if (kv.Value >= lineupEffectInfo.Num)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 指定英雄ID总计数等于参数num
    /// </summary>
    /// <param name="hangMin"></param>
    /// <param name="hangMax"></param>
    /// <param name="lineupEffectInfo"></param>
    /// <param name="gridsCardsInfo"></param>
    /// <returns></returns>
    public static bool FenXiID(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    {
        int cnt = 0;
        for (int i = hangMin; i < hangMax; i++)
        {
            if (gridsCardsInfo[i] != null)
            {
                Dictionary<int, int> idImpactsDic = new Dictionary<int, int>();
                // Params is parsed as a key of LineupEffectCard. A card counts when its OrgCardID
                // is among that entry's values. The result is true as soon as the count equals
                // Num.
                if (GameDataMng.GameInfo.LineupEffectCard.TryGetValue(int.Parse(lineupEffectInfo.Params), out idImpactsDic) && idImpactsDic.ContainsValue(gridsCardsInfo[i].OrgCardID))
                {
                    if (++cnt == lineupEffectInfo.Num)
                        return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 范围内存在满级主将
    /// </summary>
    /// <param name="hangMin"></param>
    /// <param name="hangMax"></param>
    /// <param name="lineupEffectInfo"></param>
    /// <param name="gridsCardsInfo"></param>
    /// <returns></returns>
    public static bool FenXiZhuJiang(int hangMin, int hangMax, LineupEffectInfo lineupEffectInfo, Dictionary<int, OneCardInfo> gridsCardsInfo)
    {
        for (int i = hangMin; i < hangMax; i++)
        {
            if (gridsCardsInfo[i] != null)
            {
                OneCardInfo useCardInfo = GameDataMng.UserInfo.cards[gridsCardsInfo[i].ID];
                // True for the first card in range that is in mainCards and has reached its
                // MaxLevel. Num and Params are not used.
                if (MainMenuMeths.mainCards.Contains(useCardInfo.ID) && useCardInfo.Level == useCardInfo.MaxLevel)
                {
                return true;
                }
            }
        }
        return false;
    }

    public static string GetBingFaXiaoGuoJieGuo(Dictionary<int, OneCardInfo> GridsInfo)
    {
        // Sums the positive ATN, DEF and AHP of every achieved effect. Example: achieved ATN
        // values 5 and 10 give an attack text of "+15%".
        int bingFaGongJiLiJiaCheng = 0;
        int bingFaFangYuLiJiaCheng = 0;
        int bingFaShengMingLiJiaCheng = 0;
        Dictionary<bingFaZhuangTaiType, List<int>> bingFaZhuangTai = FormationPage.FenXiZhenXing(GridsInfo);

        foreach (var item in bingFaZhuangTai[bingFaZhuangTaiType.YiDaCheng])
        {
            if (GameDataMng.GameInfo.LineupEffect[item].ATN > 0)
            {
                bingFaGongJiLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].ATN;
            }
            if (GameDataMng.GameInfo.LineupEffect[item].DEF > 0)
            {
                bingFaFangYuLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].DEF;
            }
            if (GameDataMng.GameInfo.LineupEffect[item].AHP > 0)
            {
                bingFaShengMingLiJiaCheng += GameDataMng.GameInfo.LineupEffect[item].AHP;
            }
        }

        return edStr.Inst.GetStr("GONG_JI") + "+" + bingFaGongJiLiJiaCheng + "%  " +
            edStr.Inst.GetStr("FANG_YU") + "+" + bingFaFangYuLiJiaCheng + "%  " +
            edStr.Inst.GetStr("SHENG_MING") + "+" + bingFaShengMingLiJiaCheng + "%";
    }
}

//阵型页面上方顶部的卡片非按钮
public class FormationPageItem : CardListItemBase
{
    //基础阵型的搜索出的阵型加成的说明
    public SpriteText bingFaXiaoGuoJiaCheng;
    /// <summary>
    /// The grid last passed to SetBingFaXiaoGuoJiaCheng. updateCtrls uses it to build the bonus
    /// text.
    /// </summary>
    private Dictionary<int, OneCardInfo> GridsInfo;
    protected override void Awake()
    {
        base.Awake();
        bingFaXiaoGuoJiaCheng = ComUICtrl.CreatText(gameObject, new Vector3(-23.34726f, -46.12706f, -1),
            "bingFaXiaoGuo", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        // Uses the base class scale so this label matches the card's own texts.
        bingFaXiaoGuoJiaCheng.transform.localScale = scale;

    }

    public override void updateCtrls()
    {
        base.updateCtrls();
        if (!IsEmptyCard)
        {
            // Appends each added-stat value to the text that base.updateCtrls wrote.
            life.Text += cardInfo.GetAddHP();
            attack.Text += cardInfo.GetAddAttack();
            defence.Text += cardInfo.GetAddDefence();
            bingFaXiaoGuoJiaCheng.Text = FormationPage.GetBingFaXiaoGuoJieGuo(GridsInfo);
        }
    }

    public void SetBingFaXiaoGuoJiaCheng(Dictionary<int, OneCardInfo> GridsInfo)
    {
        //此时传参该格子的位置 
        this.GridsInfo = GridsInfo;
        // Refreshes right away, so the bonus text matches the new grid.
        updateCtrls();
    }
}
