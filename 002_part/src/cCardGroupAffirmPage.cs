using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Confirm step of the team edit: shows the edited team (the working copies
/// MainMenuMeths.mainCards/viceCards) with the formation effects it reaches. Confirm sends the
/// team with the reached effects (userChooseCards) and reopens the team page from the answer;
/// cancel reopens the team page, which drops the edit.
/// </summary>
public class cCardGroupAffirmPage : PageBase
{
    private Dictionary<bingFaZhuangTaiType, List<int>> bingFaList;

    /// <summary>
    /// Must run before Start, which reads the effects.
    /// </summary>
    public void SetData(Dictionary<bingFaZhuangTaiType, List<int>> bingFaList)
    {
        this.bingFaList = bingFaList;
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatText(gameObject, new Vector3(0, 66f, -5f), "Title",
            edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("DUI_WU"), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        // The team in slot order, five cards a row.
        int cnt = 0;
        foreach (int cardID in GetTeam())
        {
            if (cardID == OneCardInfo.NoCardID)
                continue;
            Card card = CreatePanel<Card>(transform, new Vector3(-50 + 25 * (cnt % 5), 48 - 28 * (cnt / 5), -5f));
            card.SetCardInfo(GameDataMng.UserInfo.cards[cardID], CardType.small);
            cnt++;
        }

        ComUICtrl.CreatText(gameObject, new Vector3(0, -4f, -5f), "BingFaJieGuo",
            FormationPage.GetBingFaXiaoGuoJieGuo(EditUsingCardsPage.GetGridsInfo()), Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 130);

        UIScrollList scrollList = ComUICtrl.CreatScrolList(gameObject, new Vector3(0, -28f, -5f), "BingFaList",
            new Vector2(133.33f, 36f), false, UIScrollList.ORIENTATION.VERTICAL, 2f);
        foreach (int bingFaId in bingFaList[bingFaZhuangTaiType.YiDaCheng])
        {
            BingFaXiaoGuoItem itemNode = ComUICtrl.CreateComponent<BingFaXiaoGuoItem>(transform, Vector3.zero);
            itemNode.SetData(bingFaId, bingFaZhuangTaiType.YiDaCheng);
            scrollList.AddItem(itemNode);
        }

        TexButton confirmBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-30f, -56f, -10f), DoConfirm, edStr.Inst.GetStr("QUE_DING"));
        ComUICtrl.CreateTexButton(gameObject, new Vector3(30f, -56f, -10f), MainMenuMeths.Inst.SetBtnCardGroup, edStr.Inst.GetStr("QU_XIAO"));
        NewGuidePage.checkGuide(this, NewGuidePage.GuideType.BianDui_QueRen, confirmBtn.Btn);
    }

    /// <summary>
    /// Main card then vice cards, empty slots included, so each position is the card's slot.
    /// </summary>
    private List<int> GetTeam()
    {
        List<int> team = new List<int>(MainMenuMeths.mainCards);
        team.AddRange(MainMenuMeths.viceCards);
        return team;
    }

    private void DoConfirm()
    {
        WebRequestHelper.NewGroupConfirm(WebRequest.getArrayString(bingFaList[bingFaZhuangTaiType.YiDaCheng].ToArray()),
            WebRequest.getArrayString(GetTeam().ToArray()), OnConfirmed);
    }

    private void OnConfirmed(JsonData msg)
    {
        // The guide's next step (BianduiZhanli) is on the home page.
        if (NewGuidePage.isGuiding)
            MainMenuMeths.Inst.SetBtnMainZhuYe();
        else
            MainMenuMeths.Inst.SetBtnCardGroup();
    }
}
