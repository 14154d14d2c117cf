/*
 * Shows the novice task for the player's current NoviceRound. It builds a horizontal carousel of
 * reward cards with arrow buttons, a finished/total summary row, and one row per condition.
 * SetData must be called before Start, because Start reads achievement and isOldPlayer. All rows
 * go into conditionList in a fixed order: the carousel container, then the summary row, then the
 * conditions. A tap on an unfinished condition's animated icon goes through SelectMeth to the
 * matching game screen. If the round has no task entry, both lists stay empty.
 */
using UnityEngine;
using System.Collections.Generic;

internal class NoviceConPage : QingbaoPageBase
{
    /// <summary>
    /// Tells the base page which page type this is.
    /// </summary>
    protected override EPageType PageType
    {
        get
        {
            return EPageType.NoviceAward;
        }
    }

    private UIScrollList rewardList;
    private UIScrollList conditionList;
    /// <summary>
    /// Keyed by NoviceCondition.Type. Start reads it to decide, row by row, whether a condition is
    /// shown as finished.
    /// </summary>
    private Dictionary<int, int> achievement;
    /// <summary>
    /// Compared with each reward's ShowType. Rewards with a higher ShowType are skipped, so a value
    /// of 0 shows only rewards whose ShowType is 0 or less.
    /// </summary>
    private int isOldPlayer;

    private float barrierTop = 31;
    private float barrierHeight = 681;

    public void SetData(Dictionary<int, int> achievement, int isOldPlayer)
    {
        this.achievement = achievement;
        this.isOldPlayer =isOldPlayer;
    }

    public override void Start()
    {
        base.Start();
        UIListItemContainer rt = ComUICtrl.CreateComponent<UIListItemContainer>();
        // The reward carousel lives inside rt, and rt later becomes the first row of
        // conditionList, so the cards scroll together with the conditions.
        rewardList = ComUICtrl.CreatScrolList(rt.gameObject, new Vector3(0, 0, 5), "CardList", new Vector2(114, 85), false, UIScrollList.ORIENTATION.HORIZONTAL, 20);
        conditionList = CreatScrolList(77.65652f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ConList", 135, false, itemSpacing: 1);

        NoviceInfo task;
        // If the round has no task, nothing is added and only the final ScrollToItem(0) runs.
        if (GameDataMng.GameInfo.TaskNovice.TryGetValue(GameDataMng.UserInfo.NoviceRound, out task))
        {
            foreach (KeyValuePair<int, NoviceReward> kv in task.Reward)
            {
                if (kv.Value.ShowType > isOldPlayer)
                {
                    continue;
                }
                AchNode node = ComUICtrl.CreateComponent<AchNode>(transform);
                node.SetData(kv.Value);
                rewardList.AddItem(node.gameObject);
            }
            // Starts at the first card. CreateBtns also starts its counter at 0, so the arrows and
            // the list agree.
            rewardList.ScrollToItem(0);

            // Must run after the rewards are added, because CreateBtns reads rewardList.Count to
            // set the initial state of the right arrow.
            CreateBtns(rt.gameObject);
            conditionList.AddItem(rt.gameObject);
            // Summary row. Its count text is attached only after the loop, once the finished total
            // i is known.
            UIListItemContainer sel1 = ComUICtrl.CreateComponent<UIListItemContainer>(null);
            Goblin dot = Goblin.CreateSimple(sel1.transform, new Vector3(0, 0, -50), "NoviceTask/zhi");
            conditionList.AddItem(sel1.gameObject);
            var i = 0; // 完成数量
            foreach (KeyValuePair<int, NoviceCondition> kv in task.Novice)
            {
                UIListItemContainer sel = ComUICtrl.CreateComponent<UIListItemContainer>(null);
                string text = "NoviceTask/";
                Goblin common = Goblin.CreateSimple(sel.transform, new Vector3(-9.030214f, 0, -1), text + "common");
                ComUICtrl.CreatText(common.gameObject, new Vector3(-32.19981f, 0, -1f), "Condition", kv.Value.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
                var condition = 244.0f / UIManager.ScreenPos2LocalPos;
                // A type missing from achievement, or present with a value other than -1, counts as
                // unfinished.
                int progress;
                if (achievement.TryGetValue(kv.Value.Type, out progress) && progress == -1)
                {
                    Goblin.CreateSimple(common.transform, new Vector3(condition, 0), text + "ok");
                    i++;
                }
                else
                {
                    // A loop-local copy, so each row's tap handler passes that row's own Type to
                    // SelectMeth.
                    NoviceCondition noc = kv.Value;
                    ComUICtrl.CreateTexturesAnimation(common.gameObject, new Vector3(condition, 0), text + "weidacheng",
                                                        5, 2, true, string.Empty, () => SelectMeth(noc.Type));
                }
                conditionList.AddItem(sel.gameObject);
            }

            // Each part of the text is preceded by its own COMMON_ string. For example, 3 of 5
            // conditions finished reads 3/5.
            ComUICtrl.CreatText(sel1.gameObject, new Vector3(38.96276f, 0, -50), "YiWanCheng", edStr.Inst.GetStr("COMMON_RED") + i.ToString()
                + edStr.Inst.GetStr("COMMON_WHITE") + '/' + edStr.Inst.GetStr("COMMON_GREEN") + task.Novice.Count, Color.white, FontSize.BIG);
        }

        // Also runs when no task was found.
        conditionList.ScrollToItem(0);
    }

    /// <summary>
    /// Draws a full-screen backing: a 640x960 rectangle centred on the origin, tinted dark blue at
    /// about 68% opacity.
    /// </summary>
    private void CreateBarrier()
    {
        Goblin barrier = Goblin.CreateSimple(transform, Vector3.back, "CommonBg/LoadingUIBG");
        Goblin bg_tu = Goblin.CreateSimple(barrier.transform, Vector3.back, "comm/bg_Fang4");
        bg_tu.SetCellColor(new Color(8f / 255f, 22f / 255f, 82f / 255f, 0.6784314f));
        bg_tu.SetCellSizeRect(new Rect(-320, -480, 640, 960));
    }

    /// <summary>
    /// Both arrow callbacks capture the same curItem, so it tracks the carousel position between
    /// presses. The left arrow is enabled only while curItem &gt; 0, and the right only while
    /// curItem &lt; Count - 1; state 2 goes with disabled. With 3 cards, the left arrow starts
    /// disabled, and two right presses reach index 2, which disables the right arrow. With 0 or 1
    /// cards, both arrows start disabled.
    /// </summary>
    private void CreateBtns(GameObject parent)
    {
        int curItem = 0;
        var leftBtn = ComUICtrl.CreateStateButton(parent, new Vector3(-62.45442f, 0, -45), "NoviceTask/jiantouleft");
        var rightBtn = ComUICtrl.CreateStateButton(parent, new Vector3(62.45442f, 0, -45), "NoviceTask/jiantouright");
        leftBtn.ButtonCallBack = () =>
        {
            // The pre-decrement moves the index first, so the scroll targets the new card. Moving
            // left always leaves a card to the right, so the right arrow is re-enabled
            // unconditionally.
            rewardList.ScrollToItem(--curItem, 1);
            rightBtn.controlIsEnabled = true;
            rightBtn.SetButtonState(1);
            bool enabled = curItem > 0;
            leftBtn.controlIsEnabled = enabled;
            if (enabled)
                leftBtn.SetButtonState(1);
            else
                leftBtn.SetButtonState(2);
        };
        rightBtn.ButtonCallBack = () =>
        {
            rewardList.ScrollToItem(++curItem, 1);
            leftBtn.controlIsEnabled = true;
            leftBtn.SetButtonState(1);
            bool enabled = curItem < rewardList.Count - 1;
            rightBtn.controlIsEnabled = enabled;
            if (enabled)
                rightBtn.SetButtonState(1);
            else
                rightBtn.SetButtonState(2);
        };
        var enabled = curItem > 0;
        leftBtn.controlIsEnabled = enabled;
        if (enabled)
            leftBtn.SetButtonState(1);
        else
            leftBtn.SetButtonState(2);
        enabled = curItem < rewardList.Count - 1;
        rightBtn.controlIsEnabled = enabled;
        if (enabled)
            rightBtn.SetButtonState(1);
        else
            rightBtn.SetButtonState(2);
    }

    /// <summary>
    /// Maps a condition Type to the screen where it can be done. Several types share a destination,
    /// type 7 only shows a tip, and unknown types are logged as errors.
    /// </summary>
    private void SelectMeth(int type)
    {
        switch (type)
        {
            case 1:
            case 2:
            case 4:
                MainMenuMeths.Inst.SetBtnMainNeiZheng();
                break;
            case 3:
            case 10:
            case 11:
                MainMenuMeths.Inst.SetBtnMainBazaar();
                break;
            case 5:
                MainMenuMeths.Inst.SetBtnMainQiangHua();
                break;
            case 6:
                MainMenuMeths.Inst.CreateGeRenZhanPage();
                break;
            case 7:
                MyPanelBase.CreatePopTip<Tip>().SetData(edStr.Inst.GetStr("DENG_LU_TI_SHI"), 2.5f);
                break;
            case 8:
                MainMenuMeths.Inst.SetBtnChallengeBattle();
                break;
            case 9:
                this.CreatePage<YaoQingPage>();
                break;
            default:
                MyDebug.LogError("Wrong task type");
                break;
        }
    }
}
