/*
 * Builds the novice-task card selection screen. Start draws a background, a title bar and a
 * horizontal scroll list, then adds one SelectNode for each reward of the user's current novice
 * round whose ShowType does not exceed IsOldPlayer. Picking a node sends an awardTaskNovice
 * request with that reward's key, and the CardID in the response opens a card-gain page.
 * IsOldPlayer has to be set before Start runs, because the filter reads it there.
 */
using LitJson;
using UnityEngine;

/// <summary>
/// 新手任务 - 选择武将界面
/// </summary>
class NoviceRewardPage : QingbaoPageBase
{
    protected override EPageType PageType
    {
        get
        {
            return EPageType.NoviceAward;
        }
    }
    //貂蝉任务开始得到的数据
    public int IsOldPlayer { get; set; }

    UIScrollList rewardList;
    public override void Start()
    {
        base.Start();

        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0f, -6.458f, -1f), "CommonBg/LoadingUIBG", new Rect(0f, 31f, 640f, 929f), GBE_Anchor.MiddleCenter);

        Goblin line = Goblin.CreateSimple(transform, new Vector3(0f, (float)88.49786, -2f), "TiaoZhan/SeasionBarRed", null, GBE_Anchor.MiddleCenter);

        //请选择武将
        SpriteText please = ComUICtrl.CreatText(line.gameObject, Vector3.back, "Please", edStr.Inst.GetStr("QING_XUAN_ZE_WU_JIANG"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center);
        please.transform.localScale = new Vector3(1.373126f, 1.373126f, 1f);

        rewardList = ComUICtrl.CreatScrolList(bg.gameObject, new Vector3(0f, 11.85875f, -5f), "RewardList", new Vector2(135, 145), false, UIScrollList.ORIENTATION.HORIZONTAL);


        NoviceInfo noviceInfo = null;

        // If the user's NoviceRound has no entry in TaskNovice, the list stays empty and nothing
        // can be picked.
        if (GameDataMng.GameInfo.TaskNovice.TryGetValue(GameDataMng.UserInfo.NoviceRound, out noviceInfo))
        {

            //根据奖励创建选择节点(3个)
            foreach (var item in noviceInfo.Reward)
            {
                // Example: with IsOldPlayer 0, a reward with ShowType 1 is skipped and a reward
                // with ShowType 0 is shown.
                if (item.Value.ShowType > IsOldPlayer)
                {
                    continue;
                }
                // Copied to a local so that each node's delegate keeps its own reward key.
                string itemID = item.Key.ToString();
                SelectNode node = ComUICtrl.CreateComponent<SelectNode>(transform, Vector3.zero);
                node.SetData(item.Value, delegate() { SelectCallBack(itemID); });

                rewardList.AddItem(node.gameObject);
            }
        }
    }
    void SelectCallBack(string id)
    {
        new WebRequest("TaskNovice", "awardTaskNovice", delegate(JsonData msg)
        {
            GainCardInfoUI info = CreatePage<GainCardInfoUI>(true);
            // CardID comes back as a string and is parsed to int, and SetBtnMainZhuYe is handed to
            // the gain page as its follow-up action.
            info.SetData(GainCardInfoType.OrgCard, int.Parse((string)msg["CardID"]), MainMenuMeths.Inst.SetBtnMainZhuYe);
        }, string.Empty, id);
    }
}
