/*
 * A page listing players to fight for one city. SetData must give it the TaoFaInfo and city ID
 * before Start. Start then builds the top bar (fight count with a bar, WeiWang, gold), two tab
 * buttons, a header with the area name and a back button, and a scroll list. Each player row gets
 * updateInfo, so a fight refreshes the count and gold. The last row holds a button that asks the
 * server for a new batch, and the reply replaces fightPersonListInfo and rebuilds the list.
 */
using UnityEngine;
using LitJson;



/// <summary>
/// 选择城主页面
/// </summary>
public class XuanZeChengZhuPage : PageBase
{
    protected UIScrollList FightPersonList;

    private TaoFaInfo fightPersonListInfo;

    private int cityId;

    /// <summary>
    /// 讨伐令文本
    /// </summary>
    private DJText taofaLingText;
    /// <summary>
    /// 讨伐令growbar
    /// </summary>
    private Goblin taofaLingBar, taofaLingBack;

    private SpriteText txtYinLiang;

    public override int BG_Top_Y
    {
        get
        {
            return PageBase.MAIN_TOP;
        }
    }


    public void SetData(TaoFaInfo fightPersonListInfo, int cityId)
    {
        this.fightPersonListInfo = fightPersonListInfo;
        this.cityId = cityId;
    }

    public override void Start()
    {
        Goblin top = Goblin.CreateSimple(transform, new Vector3(0, 91.48071f, -200), "CommonBg/taofa_top");
         Goblin info_bg;





        Goblin bar = Goblin.CreateSimple(transform, new Vector3(-42, 91.5f, -201), "TaoFa/junling");
        taofaLingText = ComUICtrl.CreateTextDJ(bar.gameObject, new Vector3(3.832504f, 2.594193f, -1), "JunLing", "", Color.white, FontSize.MID);
        Goblin jinLingBarIcon = Goblin.CreateSimple(bar.transform, new Vector3(-13.20606f, -0.3439407f, -1), "MainPageInfo/top_ico_ling");
        taofaLingBack = Goblin.CreateSimple(bar.transform, new Vector3(4.220612f, -2.594162f, -1), "MainPageInfo/progress");
        // Must come after taofaLingText and taofaLingBack are made, since updateTaofaLing writes
        // to one and hangs the bar on the other.
        updateTaofaLing();


        ComUICtrl.CreatText(top.gameObject, new Vector3(3.392865f, -4, -1),
         "weiwang", string.Format(edStr.Inst.GetStr("Taofa_Weiwang"), GameDataMng.UserInfo.WeiWang), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left).transform.localScale = new Vector3(1.2f, 1.2f, 1);


        txtYinLiang = ComUICtrl.CreatText(top.gameObject, new Vector3(37f, -4, -1), "yinliang",
        GameDataMng.UserInfo.Gold.ToString(), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Lower_Left);
        txtYinLiang.transform.localScale = new Vector3(1.2f, 1.2f, 1);

        ComUICtrl.CreateTexButton(gameObject, new Vector3(-30, 75, -200), () =>
        {
            MainMenuMeths.Inst.CreateGeRenZhanPage();
        }, edStr.Inst.GetStr("Taofa_GeRenZhan"));
        // The second tab has no handler and is shown gray, so clicking it does nothing.
        ComUICtrl.CreateTexButton(gameObject, new Vector3(30, 75, -200), null, edStr.Inst.GetStr("Taofa_GongChengZhan")).SetGray();




        GameObject info = new GameObject("info");
        info.transform.parent = transform;
        info.transform.localPosition = new Vector3(0, 59, -200);
        float xx = -67;
        // Lays nine backgrounds left to right from x = -67, each moved on by its own width times
        // 0.20833333; for a width of 96 the step is 20 units.
        for (int i = 0; i < 9; ++i)
        {
             info_bg = Goblin.CreateSimple(info.transform, new Vector3(xx, 0), "TiaoZhan/info_bg");
            xx += info_bg.SizeRect.width * 0.20833333f;
        }

        //liansheng

        string areaName = GameDataMng.GameInfo.AreaCityInfo[cityId].Name;
        ComUICtrl.CreatText(info, new Vector3(0, 0, -1),
 "liansheng", string.Format(edStr.Inst.GetStr("Taofa_YiXiaWanJiaYongYou"), areaName), Color.white, FontSize.MID).transform.localScale = new Vector3(1.2f, 1.2f, 1);

        ComUICtrl.CreateImageButton(info, new Vector3(55f, 0, -1), "TaoFa/back", () =>
        {
            MainMenuMeths.Inst.CreateGongChengZhanPage();
        });


        FightPersonList = CreatScrolList(53f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "FightPersonList", 135);

        SetFightPersonList();       
    }

    private void updateInfo()
    {
        updateTaofaLing();
        updateYinLiang();
    }
    private void updateYinLiang()
    {
        txtYinLiang.Text = GameDataMng.UserInfo.Gold.ToString();
    }
    private void updateTaofaLing()
    {
        // Shows the count as "current/max", for example "3/10".
        taofaLingText.Text = GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax;

        // The red bar is destroyed and made again on each update instead of being resized.
        if (taofaLingBar != null)
        {
            GameObject.Destroy(taofaLingBar.gameObject);
        }
        taofaLingBar = Goblin.CreateSimple(taofaLingBack.transform, Vector3.back, "MainPageInfo/bar_red");
        // The cast to float keeps the division from being an integer one. Width is the used
        // fraction times 127, so 3 of 10 gives 38.1 by 15.
        taofaLingBar.SetCellUVRect(new Rect(0, 0, (GameDataMng.UserInfo.FightNum / (float)GameDataMng.UserInfo.FightNumMax) * 127, 15), 0);
    }


    void SetFightPersonList()
    {
        // The old rows are cleared first so that a refresh does not pile new rows on top of old
        // ones.
        FightPersonList.ClearList(true);
        foreach (var item in fightPersonListInfo.PlayerInfo)
        {
            FightPersonListItem obj = ComUICtrl.CreateComponent<FightPersonListItem>(transform, Vector3.back);
            // Each row gets "grabCity" and the city ID, a callback that opens the GongChengZhan
            // page, and updateInfo to refresh the top bar.
            obj.SetPlayerInfo(item.Value, "grabCity", cityId.ToString(), () =>
            {
                MainMenuMeths.Inst.CreateGongChengZhanPage();
            }, updateInfo);
            FightPersonList.AddItem(obj.gameObject);
        }


        // The refresh button is put in its own container and added after all player rows, so it is
        // always the last entry.
        UIListItemContainer itemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(transform, new Vector3(0, 0,0));
        ComUICtrl.CreatBlackBg(itemContainer.gameObject, Vector3.zero, 20, 4);
        TexButton btn = ComUICtrl.CreateTexButton(itemContainer.gameObject, new Vector3(0, 0, -205), reflesh, edStr.Inst.GetStr("HUAN_YI_PI"));
        itemContainer.AddChild(btn.Btn.gameObject);

        FightPersonList.AddItem(itemContainer.gameObject);

    }
    protected void reflesh()
    {
        // Asks the server for players with GrabType "grabCity" for this city ID, and the reply
        // goes to refleshCallBack.
        new WebRequest("userFighting", "showFightingUser", refleshCallBack, "GrabType", "grabCity", "ID", cityId.ToString());
    }

    void refleshCallBack(JsonData msg)
    {
        // The reply replaces the stored list entirely, and the list is then rebuilt from it.
        fightPersonListInfo = GameDataMng.JsonToObject<TaoFaInfo>(msg);
        SetFightPersonList();
    }
   
}
