/*
 * Builds a boss card's visuals under this card's transform: a frame sprite scaled by 1.5, the card
 * image from "Cards/" plus info.Image at half scale, an icon whose path comes from
 * getBingZhongName, and an HP progress bar stretched to twice its width.
 */
using UnityEngine;

public class BattleBossCard : BattleCard
{
    public BattleBossCard() : base(){

    }
    override protected void createCard(CardOrgAttr info)
    {
        string kuagPath = "BattlePage/kuang_boss";
        kuang = Goblin.CreateSimple(transform, new Vector3(0, 0), kuagPath, null, GBE_Anchor.TOP_CENTER);
        kuang.transform.localScale = new Vector3(1.5f, 1.5f, 1f);

        image = Goblin.CreateSimple(transform, new Vector3(0, 1.5f, -1), "Cards/" + info.Image, null, GBE_Anchor.TOP_CENTER);
        image.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        string bZName = getBingZhongName(info);
        icon = Goblin.CreateSimple(transform, new Vector3(15.8f, -22.6f, -2), bZName, null, GBE_Anchor.TOP_CENTER);

        hpBar = ComUICtrl.CreatUIProgressBarBtn(gameObject, new Vector3(0, -28.2f, -1), "BattlePage/xue", 1f, ProgressBarType.green);
        hpBar.transform.localScale = new Vector3(2, 1, 1);
    }
}
