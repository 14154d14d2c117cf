/*
 * Shows a modal summary of formation effects for one lineup. SetData must run before Start,
 * because Start reads the grouped effect IDs from FormationPage.FenXiZhenXing. Start builds the
 * scroll list, background and header texts, then adds one BingFaXiaoGuoItem per effect. The
 * confirm button destroys the whole page.
 */
using UnityEngine;
using System.Collections.Generic;

public class BingFaXiaoGuoPage : PageBase
{
    UIScrollList scrollList;
    /// <summary>
    /// Effect IDs grouped by achievement state; filled by SetData.
    /// </summary>
    Dictionary<bingFaZhuangTaiType, List<int>> BingFaList;
    Dictionary<int, OneCardInfo> GridsInfo;
    SpriteText zhenXingXiaoGuoShu;
    SpriteText zhenXingXiaoGuo;
    public override void Start()
    {
        base.Start();
        transform.localPosition = new Vector3(0f, 0f, -200f);
        scrollList = ComUICtrl.CreatScrolList(gameObject, new Vector3(0, 19.09333f, -20f), "ScrollList", new Vector2(133.33f, 130f), false, UIScrollList.ORIENTATION.VERTICAL, 0f);
        scrollList.itemSpacing = 2;

        CreateBg();
        CreatText();
        SetText();
        CreateScrollList();

        ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -57.61563f, -55f), "CommonBtnUI/bigbotton",() => { Destroy(gameObject); },
            edStr.Inst.GetStr("QUE_DING"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    /// <summary>
    /// The grouping is computed once here, so changes to GridsInfo after this call are not
    /// reflected.
    /// </summary>
    public void SetData(Dictionary<int, OneCardInfo> GridsInfo)
    {
        this.GridsInfo = GridsInfo;
        BingFaList = FormationPage.FenXiZhenXing(GridsInfo);
    }

    /// <summary>
    /// Rows are added in a fixed order: achieved, then previously achieved, then unachieved. Each
    /// of the three keys is read with the Dictionary indexer, which throws if FenXiZhenXing leaves
    /// a state out.
    /// </summary>
    void CreateScrollList()
    {
        scrollList.ClearList(true);

        foreach (var item in BingFaList[bingFaZhuangTaiType.YiDaCheng])
        {
            BingFaXiaoGuoItem itemNode = ComUICtrl.CreateComponent<BingFaXiaoGuoItem>(this.transform, Vector3.zero);
            itemNode.SetData(item, bingFaZhuangTaiType.YiDaCheng);
            scrollList.AddItem(itemNode);
        }
        foreach (var item in BingFaList[bingFaZhuangTaiType.CengJingDaCheng])
        {
            BingFaXiaoGuoItem itemNode = ComUICtrl.CreateComponent<BingFaXiaoGuoItem>(this.transform, Vector3.zero);
            itemNode.SetData(item, bingFaZhuangTaiType.CengJingDaCheng);
            scrollList.AddItem(itemNode);
        }
        foreach (var item in BingFaList[bingFaZhuangTaiType.WeiDaCheng])
        {
            BingFaXiaoGuoItem itemNode = ComUICtrl.CreateComponent<BingFaXiaoGuoItem>(this.transform, Vector3.zero);
            itemNode.SetData(item, bingFaZhuangTaiType.WeiDaCheng);
            scrollList.AddItem(itemNode);
        }
    }

    void CreateBg()
    {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 2f), 1);
        Goblin.Create(transform, "bingFaXiaoGuoBG", new Vector3(0, 4.34f, 0f), gbd_Help.HelpBG);
        Goblin.Create(transform, "bingFaXiaoGuoBG", new Vector3(0, 91.98f, -50f), gbd_Help.HelpBG_Top);
        Goblin.Create(transform, "bingFaXiaoGuoBG", new Vector3(0, -59.49854f, -50f), gbd_Help.HelpBG_Bottom);

        Goblin.Create(transform, "bingFaHeiKuang", new Vector3(0, 88.20461f, -51f), gbd_BingFaXiaoGuo.tiao);
    }

    void CreatText()
    {
        zhenXingXiaoGuoShu = ComUICtrl.CreatText(gameObject, new Vector3(0, 95.88931f, -55f),
            "BiaoTi", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center);

        zhenXingXiaoGuo = ComUICtrl.CreatText(gameObject, new Vector3(0, 87.99062f, -55f),
            "BiaoTi", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center);
    }

    /// <summary>
    /// The first header shows how many effects are achieved; the second shows the combined result
    /// text that FormationPage builds from the same grid info.
    /// </summary>
    void SetText()
    { 
        zhenXingXiaoGuoShu.Text = edStr.Inst.GetStr("BING_FA_XIAO_GUO") + " "+ BingFaList[bingFaZhuangTaiType.YiDaCheng].Count;
        zhenXingXiaoGuo.Text = FormationPage.GetBingFaXiaoGuoJieGuo(GridsInfo);
    }
}
