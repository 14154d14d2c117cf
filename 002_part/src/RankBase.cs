/*
 * Ranking page with one tab per entry in tabName. Start builds the tabs and the scroll list and
 * then selects tab 0; selecting a tab sends the whole methodType array with the tab index to
 * GetRankList, and the reply replaces the list's contents.
 */
using System.Collections.Generic;


class RankBase : PageBase
{
    UIScrollList scrollList;

    string[] methodType = new string[] { "exp" };
    string[] tabName = new string[] { edStr.Inst.GetStr("DENG_JI_PAI_HANG") };

    List<TexButton> tabButtons = new List<TexButton>();

    int RANK_LIST_LEN = 25;

    float y_Top = 57.20314f;
    // Offset of the whole layout; the page sits where it is built.
    UnityEngine.Vector3 fromToPosition = UnityEngine.Vector3.zero;
    public override void Start()
    {

        base.Start();
        CreateTabs();
        // The list has to exist before SetTabState, because the rank reply is written into it.
        scrollList = CreatScrolList(57.20314f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 135, true);
        SetTabState(0);
    }



    void CreateBG()
    {
        ComUICtrl.CreateImageButton(this.gameObject, fromToPosition + new UnityEngine.Vector3(36.2f, 87.4f, -223), "CommonBtnUI/bigbotton", DestroySelf, edStr.Inst.GetStr("FAN_HUI"), SpriteText.Anchor_Pos.Middle_Center);
    }

    void CreateTabs()
    {
        for (var i = 0; i < tabName.Length; i++)
        {
            // Copies the loop index so each tab's lambda keeps its own value instead of the final
            // one.
            var idx = i;
            var tabBtn = ComUICtrl.CreateTexButton(this.gameObject, fromToPosition + new UnityEngine.Vector3(-50 + 33 * i, y_Top + 6.026f, -225), () =>
            {
                SetTabState(idx);
            },

            tabName[idx], "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle_Center);
            tabButtons.Add(tabBtn);
        }
    }
    /// <summary>
    /// Leaves only the chosen tab enabled, then requests that ranking.
    /// </summary>
    void SetTabState(int idx)
    {
        foreach (var t in tabButtons)
        {
            t.controlIsEnabled = false;
        }
        tabButtons[idx].controlIsEnabled = true;
        WebRequestHelper.GetRankList(methodType, idx, OnUpdateListInfo);
    }

    void OnUpdateListInfo(LitJson.JsonData msg)
    {
        var list = GameDataMng.JsonToObject<Dictionary<int, BossRankItemInfo>>(msg);
        scrollList.ClearList(true);
        foreach (var item in list)
        {
            var ui = ComUICtrl.CreateComponent<BossRankListItem>(transform, UnityEngine.Vector3.zero);
            ui.setItemInfo(item.Value);
            scrollList.AddItem(ui);

            // The check runs after adding, so the list stops at 26 entries: the 26th add makes
            // Count 26, which exceeds 25.
            if (scrollList.Count > RANK_LIST_LEN) break;
        }
    }

}
