/*
 * Runs a modal dialog where the user picks one sort order and a set of grade filters for an
 * IGuiZePage, then sets them as the page's ShaiXuanQi predicate and BiJiaoQi comparison. Settings
 * are stored as a JSON list of 12 button states in UserSetting under the caller's key: six sort
 * states, then six filter states. When nothing valid is stored, the page's DefaultGuize is used
 * instead. Callers create the page and call init before its Start runs; Start then builds the UI
 * and restores the loaded states. The confirm button applies, saves, invokes the callback and
 * closes the dialog, while sGetGuiZeQuick applies the saved settings with no UI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ShaiXuanPaiXu : PageBase
{
    private IGuiZePage mGuiZePage;
    private string UserSettingSaveKey;
    private Action callBackAction;

    /// <summary>
    /// These values index stateSortBtnList. Even members sit next to the high-to-low labels and odd
    /// members next to the low-to-high labels, on rows at y 50, 34 and 18.
    /// </summary>
    private enum stateBtnType
    {
        pinZhi_0 = 0,
        pinZhi_1 = 1,
        dengJi_2 = 2,
        dengJi_3 = 3,
        tongShuai_4 = 4,
        tongShuai_5 = 5
    }

    /// <summary>
    /// In this class only its Length, 12, is read, as the required count of a stored list. The
    /// fallback values come from page.DefaultGuize.
    /// </summary>
    public static readonly int[] defaultDataArr = new int[]{
        4, 1, 1, 1, 1, 1,
        2, 2, 2, 2, 2, 2  
    };

    /// <summary>
    /// Filled by init from the stored data, then read once by Start to restore button states.
    /// </summary>
    private List<int> LocalSortList = new List<int>();
    private List<int> LocalShaiList = new List<int>();

    /// <summary>
    /// Indexed by stateBtnType. SetStateSortBtnList keeps it as a radio group: state 4 marks the
    /// chosen button and state 1 marks the rest.
    /// </summary>
    private readonly List<StateButton> stateSortBtnList = new List<StateButton>();

    /// <summary>
    /// The key is the filter index 0 to 5, which sFromBash compares with card Grade. State 2 means
    /// selected and state 1 means not selected.
    /// </summary>
    private readonly Dictionary<int, StateButton> satateShaiBtns = new Dictionary<int, StateButton>();

    private Goblin GB_Bg;

    public override int BG_Top_Y { get { return MAIN_TOP; } } 
    
    /// <summary>
    /// The order is required: CreatBgs creates GB_Bg, which the texts and buttons attach to, and
    /// the buttons must exist before their saved states are restored.
    /// </summary>
    public override void Start()
    {
        base.Start();
        CreatBgs();
        CreatTexts();
        CreatBtns();
        SetReadSortBtnList();
        SetReadShaiBtn();
    }

    public static void sGetGuiZeQuick(IGuiZePage page, string userSettingSaveKey)
    {
        // Applies the stored or default settings straight to the page, without opening the dialog.
        var localList = GetLocalListData(userSettingSaveKey, page);
        List<int> tempShaiList = new List<int>();
        List<int> tempSortList = new List<int>();
        // The first six entries are sort states and the next six are filter states. The list needs
        // at least 12 entries or GetRange throws.
        tempSortList.AddRange(localList.GetRange(0, 6));
        tempShaiList.AddRange(localList.GetRange(6, 6));
        sFromBash(page, tempShaiList, tempSortList);
    }

    /// <summary>
    /// Must be called before Start, because Start restores buttons from LocalSortList and
    /// LocalShaiList. Both lists are cleared first, so calling init again replaces the earlier
    /// data.
    /// </summary>
    public void init(IGuiZePage page, string userSettingSaveKey, Action callBackAction)
    {
        mGuiZePage = page;
        UserSettingSaveKey = userSettingSaveKey;
        this.callBackAction = callBackAction;
        LocalSortList.Clear();
        LocalShaiList.Clear();

        var localList = GetLocalListData(UserSettingSaveKey, page);
        LocalSortList.AddRange(localList.GetRange(0, 6));
        LocalShaiList.AddRange(localList.GetRange(6, 6));
    }

    private void CreatBgs()
    {
        // Dims what lies behind the dialog at 0.5 opacity. GB_Bg then becomes the parent of every
        // label and button.
        ComUICtrl.CreatBlackNoBottom(gameObject, 0.5f);
        float PosZ = -1;
        GB_Bg = Goblin.Create(transform, "CommonBg/tanchukuang_bg_03", new Vector3(0f, 11f, PosZ-9f), gbd_CommonBg.tanchukuang_bg_03);
        Goblin.Create(GB_Bg.transform, "GainCardInfo/TopBG_Treasure", new Vector3(0, 63, PosZ), gbd_GainCardInfo.TopBG_Treasure);
        Goblin.Create(GB_Bg.transform, "GainCardInfo/TopBG_Treasure", new Vector3(0, 5.9f, PosZ), gbd_GainCardInfo.TopBG_Treasure);
        Goblin.CreateSimple(GB_Bg.transform, new Vector3(0, 12, PosZ), "CommonBg/tanchukuang_bg_03b", new Rect(), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(GB_Bg.transform, new Vector3(0, -51, PosZ), "CommonBg/tanchukuang_bg_03b", new Rect(), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(GB_Bg.transform, new Vector3(0, 42, PosZ), "CommonBtnUI/BaiXian", new Rect(), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(GB_Bg.transform, new Vector3(0, 26, PosZ), "CommonBtnUI/BaiXian", new Rect(), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(GB_Bg.transform, new Vector3(0, -16, PosZ), "CommonBtnUI/BaiXian", new Rect(), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(GB_Bg.transform, new Vector3(0, -32, PosZ), "CommonBtnUI/BaiXian", new Rect(), GBE_Anchor.MiddleCenter);
    }

    private void CreatTexts()
    {
        float PosZ = -1;
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(0, 73, PosZ),"shaiXuanPaiXuText" ,edStr.Inst.GetStr("SHAI_XUAN_PAI_XU"),
                               Color.white, FontSize.MID,SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100 , 0);

        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(0, 63, PosZ-1), "PaiLiShunXuText", edStr.Inst.GetStr("PAI_LIE_SHUN_XU"),
                               Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        // Each sort row puts a "high to low" label left of the button at x 0 and a "low to high"
        // label left of the button at x 37.
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-4 - 1.531044f, 50, PosZ), "GAO_DI", edStr.Inst.GetStr("AN_PIN_ZHI_PAI_XU") + edStr.Inst.GetStr("CONG_GAO_DAO_DI"),
                               Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(24 + 7.79776f, 50, PosZ), "DI_GAO", edStr.Inst.GetStr("CONG_DI_DAO_GAO"),
                               Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);

        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-4 - 1.531044f, 34, PosZ), "GAO_DI", edStr.Inst.GetStr("AN_DENG_JI_PAI_XU") + edStr.Inst.GetStr("CONG_GAO_DAO_DI"),
                               Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(24 + 7.79776f, 34, PosZ), "DI_GAO", edStr.Inst.GetStr("CONG_DI_DAO_GAO"),
                               Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);

        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-4 - 1.531044f, 18, PosZ), "GAO_DI", edStr.Inst.GetStr("AN_WEI_WANG_PAI_XU") + edStr.Inst.GetStr("CONG_GAO_DAO_DI"),
                               Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(24 + 7.79776f, 18, PosZ), "DI_GAO", edStr.Inst.GetStr("CONG_DI_DAO_GAO"),
                               Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);

        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(0, 5.8f, PosZ-1), "XIAN_SHI_SAI_XUAN", edStr.Inst.GetStr("XIAN_SHI_SHAI_XUAN"),
                              Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        
    }

    private void CreatBtns()
    {
        int PosX = 0;
        int PosY = 50;
        float PosZ = -1;
        // Lays the sort buttons out two per row. i=0 at (0,50), i=1 at (37,50), i=2 at (0,34), and
        // so on, down to i=5 at (37,18).
        for (int i = 0; i < 6; i++)
        {
            stateSortBtnList.Add(CreatStateBtn((stateBtnType)i, new Vector3(PosX, PosY, PosZ), "CommonBtnUI/choose"));
            if (i % 2 == 1)
            {
                PosX = 0;
                PosY -= 16;
            }
            else
            {
                PosX = 37;
            }
        }

        // The filter grid starts at (-8,-8) and steps 37 right, then 16 down. i=1 lands at (29,-8)
        // and i=5 at (29,-40).
        PosX = -4 - 4;
        PosY = -4 - 4;
        for (int i = 0; i < 6; i++)
        {
            var tempBtn = CreatShaiStateBtn(i, new Vector3(PosX, PosY, PosZ), "CardGroupItem/ListSelect");
            satateShaiBtns.Add(i, tempBtn);
            // The label shows the index i in front of a localized suffix, and the same index is
            // the Grade value this button filters on.
            ComUICtrl.CreatText(tempBtn.gameObject, new Vector3(4 - 11.244602f, 0, 0),
               "Wu_Jiang_Xing_Ji", i + edStr.Inst.GetStr("XING_WU_JIANG"), Color.white,
               FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);

            if (i % 2 == 1)
            {
                PosX = -4 - 4;
                PosY -= 16;
            }
            else
            {
                PosX += 37;
            }
        }

        // Confirm is the only button here that applies the settings and closes the dialog.
        ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(0, -62.42661f, PosZ), DoBtnCallBack, edStr.Inst.GetStr("QUE_DING"),
                                     "CommonBtnUI/red_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle);
    }

    private StateButton CreatStateBtn(stateBtnType btnType, Vector3 pos, string path)
    {
        var type = btnType;
        // Each lambda captures the type of its own button, so a click re-selects just that entry.
        var stateBtn = ComUICtrl.CreateStateButton(GB_Bg.gameObject, pos, path, () =>
        {
            SetStateSortBtnList(type);
            return;
        }, string.Empty);
        return stateBtn;
    }

    private StateButton CreatShaiStateBtn(int shaiBtnIndex, Vector3 pos, string path)
    {
        var id = shaiBtnIndex;
        var stateBtn = ComUICtrl.CreateStateButton(GB_Bg.gameObject, pos, path, () =>
        {
            SetShaiBtn(id);
            return;
        }, string.Empty);
        return stateBtn;
    }

    private void SetShaiBtn(int id)
    {
        // Flips between states 1 and 2 only; a button in any other state is left unchanged.
        if (satateShaiBtns[id].getState() == 1)
            satateShaiBtns[id].SetButtonState(2, 0);
        else if (satateShaiBtns[id].getState() == 2)
            satateShaiBtns[id].SetButtonState(1, 0);
    }

    private void SetReadShaiBtn()
    {
        for (int i = 0; i < LocalShaiList.Count; i++)
        {
            // Restores each filter button from the saved list, in index order 0 to 5.
            satateShaiBtns[i].SetButtonState(LocalShaiList[i], 0);
        }
    }

    private void SetStateSortBtnList(stateBtnType btnType)
    {
        foreach (var item in stateSortBtnList)
        {
            // Clears every sort button to 1, then marks the clicked one with 4, so exactly one
            // stays chosen.
            item.SetButtonState(1, 0);
        }
        stateSortBtnList[(int)btnType].SetButtonState(4, 0);
    }

    private void SetReadSortBtnList()
    {
        for (int i = 0; i < LocalSortList.Count; i++)
        {
            stateSortBtnList[i].SetButtonState(LocalSortList[i], 0);
        }
    }

    private void DoBtnCallBack()
    {
        // Collects the current state of every button, using the same encoding as storage: 2 for a
        // selected filter and 4 for the chosen sort.
        List<int> shaiList = new List<int>();
        foreach (var item in satateShaiBtns)
        {
            shaiList.Add(item.Value.getState());
        }
        List<int> sortList = new List<int>();
        foreach (var item in stateSortBtnList)
        {
            sortList.Add(item.getState());
        }
        FromBash(shaiList, sortList);
    }

    private static void sFromBash(IGuiZePage gzPage, List<int> curShaiList, List<int> sortList)
    {
        List<int> shaiListTemp = new List<int>();
        // Turns filter states into allowed grades. States {1,2,2,1,1,2} give grades {1,2,5}, so a
        // card with Grade 3 fails ShaiXuanQi.
        for (int i = 0; i < curShaiList.Count; i++)
        {
            if (curShaiList[i] == 2)  //选中为2
                shaiListTemp.Add(i);
        }
        // The predicate captures shaiListTemp, so later changes to curShaiList do not affect it.
        // An empty selection lets no card through.
        gzPage.ShaiXuanQi = (cardInfo) =>
        {
            return shaiListTemp.Contains(cardInfo.Grade);
        };

        // Used when no sort state equals 4: Grade first, then Attack_Defence_HP, with big1 true.
        string class1 = "Grade";
        string class2 = "Attack_Defence_HP";
        bool big1 = true;
        // If several states equal 4, the last one wins. Indices 0 and 1 select Grade, 2 and 3
        // select Level, 4 and 5 select Soul; even indices set big1 to false and odd indices set it
        // to true.
        for (int i = 0; i < sortList.Count; i++)
        {
            if (sortList[i] == 4)
            {
                if (i == 0 || i == 1)
                {
                    class1 = "Grade";
                    class2 = "Attack_Defence_HP";
                    big1 = i == 0 ? false : true;
                }
                else if (i == 2 || i == 3)
                {
                    class1 = "Level";
                    class2 = "Grade";
                    big1 = i == 2 ? false : true;
                }
                else if (i == 4 || i == 5)
                {
                    class1 = "Soul";
                    class2 = "Grade";
                    big1 = i == 4 ? false : true;
                }
            }
        }
        // A single comparer is built here and captured by BiJiaoQi, so every comparison uses the
        // keys chosen above.
        CardItemComparer comp = new CardItemComparer(class1, class2, big1);
        gzPage.BiJiaoQi = (cardInfo1, cardInfo2) =>
        {
            return comp.Compare(cardInfo1, cardInfo2);
        };
    }

    private void FromBash(List<int> shaiList, List<int> sortList)
    {
        // Applies the settings and stores them before the callback runs, so the callback sees the
        // page already updated.
        sFromBash(mGuiZePage, shaiList, sortList);
        Save();
        
        if(null != callBackAction)
            callBackAction();

        // Pops only if this dialog is the current page; otherwise it logs an error. The dialog is
        // destroyed either way.
        if (PagesRoot.instance.CurPage != this)
        {
            Debug.LogError("CurPage is not what we need!");
        }
        else
            PagesRoot.instance.PopPage();
        DestroySelf();
    }

    private void Save()
    {
        // Sort states are written first and filter states second, matching the order in which init
        // and sGetGuiZeQuick slice the list.
        List<int> saveList = new List<int>();
        foreach (var item in stateSortBtnList)
        {
            saveList.Add(item.getState());
        }
        foreach (var item in satateShaiBtns)
        {
            saveList.Add(item.Value.getState());
        }
        // The key comes from the caller, and the second argument is the same one GetLocalListData
        // passes when reading.
        UserSetting.getCurUserSetting().setAttr(UserSettingSaveKey, LitJson.JsonMapper.ToJson(saveList), "130103");
    }

    private static List<int> GetLocalListData(string userSettingSaveKey, IGuiZePage page)
    {
        try{
            // Exceptions are used here as a route to the default. A missing or empty value, JSON
            // that cannot be parsed, or a list whose length is not 12 all end in the catch block.
            var jsonStr = UserSetting.getCurUserSetting().getAttr(userSettingSaveKey, "130103");
            if (string.IsNullOrEmpty(jsonStr))
            {
                throw (new Exception());
            }
            var list = LitJson.JsonMapper.ToObject<List<int>>(jsonStr);
            if (null == list || list.Count != defaultDataArr.Length)
            {
                throw (new Exception());
            }
            return list;
        }
        catch (Exception)
        {
            // Copies DefaultGuize into a new list. Callers slice 12 entries from the result, so
            // DefaultGuize must hold at least 12.
            var temp = new List<int>();
            foreach (var item in page.DefaultGuize)
            {
                temp.Add(item);
            }
            return temp;
        }
    }
}
