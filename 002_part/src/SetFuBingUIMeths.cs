/*
 * Lets the player spread trap items across the owned cities of the selected area, then sends the
 * new counts to the server. Start lays out up to four city slots, loads the held count of item 34
 * and adds on the traps already placed, so getLeftFuBingNum can find the remainder by subtraction.
 * Plus and minus callbacks change a working dictionary and re-enable buttons across all slots
 * through UpdateButState. Save compares the working dictionary with the baseline copy and sends a
 * useItem request only when some count differs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class SetFuBingMsg
{
    public string result;
}
public class SetFuBingUIMeths : PageBase
{
    /// <summary>
    /// Label whose child, leftFuBingNumValue, shows getLeftFuBingNum after each change.
    /// </summary>
    SpriteText leftFuBingNum;
    SpriteText leftFuBingNumValue;
    /// <summary>
    /// Area whose cities are listed; it must be set before Start, which uses it to index AreaInfo.
    /// </summary>
    public int CurSelectCityID { get; set; }
    /// <summary>
    /// Holds the held count of item 34 at first, and after SetCurCityInfo the held count plus all
    /// traps already placed in the listed cities.
    /// </summary>
    int xianJingNum = 0;
    static Action<int, XianJingSettingControll> funGetFuBing;
    List<XianJingSettingControll> fuBingControllList = new List<XianJingSettingControll>();
    /// <summary>
    /// Working per-city trap counts, keyed by city ID. It covers only the listed cities that the
    /// user holds with PentAll above 0.
    /// </summary>
    Dictionary<int, int> trapsInAreaCitys = new Dictionary<int, int>();
    /// <summary>
    /// Baseline copy taken at load; Save compares against it to decide whether anything changed.
    /// </summary>
    Dictionary<int, int> trapsInAreaCitysOrg = new Dictionary<int, int>();
    private float ThisGameObjPosYoffset = -16f;

    public override void Start()
    {
        base.Start();
        this.transform.localPosition = new Vector3(0, 60 - 55.67f, 0);
        ComUICtrl.CreatTiShiText(this.gameObject, new Vector3(0, 60, -3), edStr.Inst.GetStr("SHE_ZHI_XIAN_JING_TIP"));

        Goblin.Create(this.transform, "CommonBg/tanchukuang_bg_01", new Vector3(0, -14.23f, 7), gbd_CommonBg.tanchukuang_bg_01);

        Goblin.CreateSimple(this.transform, new Vector3(-48, -23 + ThisGameObjPosYoffset, -2), "CommonBg/XianJingIco", new Rect?(), GBE_Anchor.MiddleCenter);
        leftFuBingNum = ComUICtrl.CreatText(this.gameObject, new Vector3(-39, -22 + ThisGameObjPosYoffset, -5), "LeftFuBingNum", edStr.Inst.GetStr("SETFUBING_LEFTFUBING_NUM"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, 0, 0x64);
        this.leftFuBingNumValue = ComUICtrl.CreatText(leftFuBingNum.gameObject, new Vector3(9.3f, -5, -5), "LeftFuBingNumValue", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, 0, 0x64);

        ComUICtrl.CreatText(this.gameObject, new Vector3(0, 60 - 13.81278f, -5), "Title", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("SETFUBING_PROTECT_CITY"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, 0, 0x64);

        SetCurCityInfo();
        CreatButtonInfo();
        leftFuBingNumValue.Text = getLeftFuBingNum().ToString();
    }

    /// <summary>
    /// Remaining held traps: the total minus the current placements. With 3 held and 2 already in
    /// one city the total is 5, so the start value is 5 - 2 = 3.
    /// </summary>
    int getLeftFuBingNum()
    {
        int leftNum = xianJingNum;
        foreach (KeyValuePair<int, int> pair in trapsInAreaCitys)
        {
            leftNum -= pair.Value;
        }
        return leftNum;
    }

    void SetCurCityInfo()
    {
        // TryGetValue writes 0 when the user has no item 34, so the total starts from zero.
        GameDataMng.UserInfo.userItem.TryGetValue(34, out xianJingNum);
        Dictionary<int, int> areaCitys = GameDataMng.GameInfo.AreaInfo[CurSelectCityID].AreaCityID;
        float x = -32;
        float y = 60 - 38;
        // Always creates four slot backgrounds; slots beyond the area's city count stay empty.
        for (int i = 0; i < 4; i++)
        {
            Goblin bgNode = Goblin.Create(this.transform, "CommonBg/txt_bg", new Vector3(x, y, 5), gbd_CommonBg.txt_bg);
            // The area's city dictionary is indexed by the slot number i, so it is assumed to hold
            // keys 0 up to Count - 1.
            if (i < areaCitys.Count)
            {
                CityPartItemControll cityItem = MyPanelBase.CreatePanel<CityPartItemControll>(bgNode.transform, new Vector3(0, 0, 0));
                cityItem.SetCityPartInfo(GameDataMng.GameInfo.AreaCityInfo[areaCitys[i]], null);

                XianJingSettingControll xianJing = MyPanelBase.CreatePanel<XianJingSettingControll>(cityItem.transform, new Vector3(0, 0, -5));
                fuBingControllList.Add(xianJing);

                smallCityInfo smallCity;
                int cityId = GameDataMng.GameInfo.AreaCityInfo[areaCitys[i]].ID;
                if (GameDataMng.UserInfo.citys.TryGetValue(cityId, out smallCity) && smallCity.PentAll > 0)
                {
                    // 占领城市的陷井信息
                    trapsInAreaCitys[cityId] = smallCity.Ambush;
                    trapsInAreaCitysOrg[cityId] = smallCity.Ambush;

                    // Passes the plus callback, then the minus callback. Both route back into this
                    // page with the slot's city ID.
                    xianJing.SetFuBingNum(areaCitys[i], smallCity.Ambush,
                        (cId, fB) => { addButtunCallBack(cId, fB); },
                        (cId, fB) => { jianButtunCallBack(cId, fB); });

                    // At this point xianJingNum is still only the held count, so plus is enabled
                    // only when at least one item is held.
                    xianJing.JiaBtn = xianJingNum > 0;
                    xianJing.JianBtn = smallCity.Ambush > 0;
                }
                else
                {
                    // Cities not held get a plus handler that only shows a tip and no minus
                    // handler. They never enter trapsInAreaCitys, so Save and UpdateButState skip
                    // them.
                    xianJing.SetFuBingNum(areaCitys[i], 0,
                        (cId, fB) =>
                        {
                            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
                            tip.SetData(edStr.Inst.GetStr("BU_NENG_SHE_ZHI_XIAN_JING"), 2.5f); // 不能设置陷阱
                        },
                        null);
                    xianJing.JianBtn = false;
                }
            }
            // Flips between the left and right column, and after every second slot drops a row,
            // giving a 2 x 2 grid.
            x *= -1;
            if (i % 2 == 1)
            {
                y -= 33f;
            }
        }

        // Adds the traps already placed back into the total, which is what lets getLeftFuBingNum
        // subtract the current placements.
        foreach (KeyValuePair<int, int> pair in trapsInAreaCitys)
        {
            xianJingNum += pair.Value;
        }
    }
    void addButtunCallBack(int cityID, XianJingSettingControll fuBing)
    {
        try
        {
            // The pre-increment throws KeyNotFoundException before any change if the city is not
            // in the working dictionary; that case is only logged.
            fuBing.FuBingNumValue = (++trapsInAreaCitys[cityID]).ToString();
            fuBing.JianBtn = true;

            int leftFuBingNums = getLeftFuBingNum();
            leftFuBingNumValue.Text = leftFuBingNums.ToString();
            // Once nothing remains, plus is disabled on this slot and a tip is shown.
            // UpdateButState then disables plus on every other owned slot.
            if (leftFuBingNums > 0)
            {
                fuBing.JiaBtn = true;
            }
            else
            {
                fuBing.JiaBtn = false;

                string tip = edStr.Inst.GetStr("FUBING_NUM_NOTENOUGH");
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tip, 2.5f);
            }
            UpdateButState(cityID);
        }
        catch (KeyNotFoundException )
        {
            MyDebug.LogError("City ID is wrong!");
        }
    }

    void jianButtunCallBack(int cityID, XianJingSettingControll fuBing)
    {
        try
        {
            fuBing.FuBingNumValue = (--trapsInAreaCitys[cityID]).ToString();
            // Removing one trap always frees one, so plus can be re-enabled without a check.
            fuBing.JiaBtn = true;
            leftFuBingNumValue.Text = getLeftFuBingNum().ToString();

            if (trapsInAreaCitys[cityID] > 0)
            {
                fuBing.JianBtn = true;
            }
            else
            {
                fuBing.JianBtn = false;

                string tip = edStr.Inst.GetStr("FUBING_NUM_ZERO");
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tip, 2.5f);
            }
            UpdateButState(cityID);
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("City ID is wrong!");
        }
    }

    /// <summary>
    /// Closes with a tip, without a request, when every working count still equals its baseline.
    /// </summary>
    void Save()
    {
        // 只要有一个城的数量不一样就如服务器
        foreach (var city in trapsInAreaCitys)
        {
            // Any working key also exists in the baseline, since both dictionaries are filled
            // together in SetCurCityInfo.
            if (city.Value != trapsInAreaCitysOrg[city.Key])
            {
                SendWebRequest();
                return;
            }
        }

        // 数量都相同就关闭界面
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(edStr.Inst.GetStr("XIAN_JING_SHE_ZHI_SHI_BAI"), 2.5f);
        DestroySelf();
    }
    /// <summary>
    /// Joins counts and city IDs into two comma lists in the same enumeration order, so the entries
    /// pair by position. For {101: 2, 102: 0} the lists are "2,0" and "101,102". Save calls this
    /// only after finding a differing entry, so the dictionary is non-empty and the first MoveNext
    /// succeeds.
    /// </summary>
    void SendWebRequest()
    {
        string Nums = string.Empty;
        string IDs = string.Empty;
        Dictionary<int, int>.Enumerator enumerator = trapsInAreaCitys.GetEnumerator();
        enumerator.MoveNext();
        while (true)
        {
            KeyValuePair<int, int> pair = enumerator.Current;
            Nums = Nums + pair.Value;
            IDs = IDs + pair.Key;
            if (enumerator.MoveNext())
            {
                Nums += ",";
                IDs += ",";
                continue;
            }
            break;
        }

        new WebRequest("userItem", "useItem", this.ReqsetCallBack, new string[]{
                    "daojuID",
                    34.ToString(),
                    "Nums", Nums,
                    "Target", "city",
                    "IDs", IDs });
    }

    /// <summary>
    /// The page closes whether or not the result is "Succeed"; only success shows a tip.
    /// </summary>
    void ReqsetCallBack(LitJson.JsonData msg)
    {
        SetFuBingMsg setFuBingMsg = GameDataMng.JsonToObject<SetFuBingMsg>(msg);
        if (setFuBingMsg.result == "Succeed")
        {
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
            string str = edStr.Inst.GetStr("XIAN_JING_SHE_ZHI_CHENG_GONG");
            tip.SetData(str, 2.5f);
        }
        DestroySelf();
    }

    /// <summary>
    /// 快捷获取防兵
    /// </summary>
    void QuickGetFuBing()
    {
        // The callback given to the purchase page opens a fresh copy of this page for the same
        // area.
        Action<float> action = delegate (float x) {
            SetFuBingUIMeths setFuBingPanel = this.CreatePage<SetFuBingUIMeths>(true);
            setFuBingPanel.CurSelectCityID = CurSelectCityID;
        };
        this.CreatePage<cQueRenPage>(true).SetData(GameDataMng.GameInfo.Item[34], DaojuPageType.Buy, action, 0f);
    }

    void CreatButtonInfo()
    {
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(33.6f, -38.51892f, -5), QuickGetFuBing,
             edStr.Inst.GetStr("GET_FUBING"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(30, -46.5f + ThisGameObjPosYoffset, -5), DestroySelf, 
            edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-30, -46.5f + ThisGameObjPosYoffset, -5), Save, 
            edStr.Inst.GetStr("QUE_REN"), "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    // 修改城的数量，通知其它还没有调整的城的加减左右按钮
    void UpdateButState(int iStateID)
    {
        foreach (XianJingSettingControll fuBing in fuBingControllList)
        {
            if (fuBing.CityID == iStateID)
            {
                continue;
            }

            if (trapsInAreaCitys.ContainsKey(fuBing.CityID))
            {
                fuBing.JianBtn = (trapsInAreaCitys[fuBing.CityID] > 0);

                // 因为剩余的陷井可能已经为0，因此需要判断是否为0
                fuBing.JiaBtn = (getLeftFuBingNum()> 0);
            }
        }
    }
}
