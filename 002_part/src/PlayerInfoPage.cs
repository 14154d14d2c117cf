/*
 * Builds a read-only player profile panel. Start lays out the text rows and the main card's art
 * first, then adds the background sprites. Each label comes from an edStr key and is paired with a
 * value read from GameDataMng.UserInfo at that moment; nothing here refreshes them later. The
 * three sum rows come from getAttrSum over the ids of cards whose UseStatus is positive. The card
 * shown is MainMenuMeths.mainCards[0]; its Grade sets both the star count and the frame texture.
 * The two sprite fields let SetTexture and SetBianKuangTexture reuse one sprite on later calls
 * instead of stacking new ones.
 */
using System.Text;

public class PlayerInfoPage : PageBase
{
    /// <summary>
    /// Card art sprite; null until the first SetTexture call creates it, after which later calls
    /// only swap its texture.
    /// </summary>
    private Goblin mCardTex;

    /// <summary>
    /// Frame sprite around the card art, created lazily by SetBianKuangTexture in the same
    /// create-once, retexture-later way.
    /// </summary>
    private AsyncTextureSprite mBianKuangTex;

    /// <summary>
    /// Player data is read through CreatPlayerInfoItemText before CreatBgs runs. A missing main
    /// card id therefore throws from the dictionary indexer before any background sprite exists.
    /// </summary>
    public override void Start()
    {
        base.Start();
        this.CreatPlayerInfoItemText();
        this.CreatBgs();
        return;
    }



    /// <summary>
    /// Path handed to PageBase as this page's background asset.
    /// </summary>
    public override string BG_Name
    {
        get
        {
            return "LookPlayerInfoPage/playerbg";
        }
    }

    /// <summary>
    /// Reuses the inherited MAIN_TOP value rather than a page-specific offset.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// All sprites here sit at z 7, pass a null Rect and use MiddleCenter anchoring. The horizontal
    /// lines go at y 42, 26, -16 and -32.
    /// </summary>
    private void CreatBgs()
    {
        ComUICtrl.CreatBlackNoBottom(base.gameObject, 0.5f);
        // Both top sprites share the gbd_GainCardInfo.TopBG_Treasure data but sit at different
        // heights, y 63 and y 5.9.
        Goblin.Create(base.transform, "GainCardInfo/TopBG_Treasure", new UnityEngine.Vector3(0f, 63f, 7f), gbd_GainCardInfo.TopBG_Treasure);
        Goblin.Create(base.transform, "GainCardInfo/TopBG_Treasureasdasd", new UnityEngine.Vector3(0f, 5.9f, 7f), gbd_GainCardInfo.TopBG_Treasure);
        // Two identical panel backgrounds, one at y 12 and one at y -51, frame the upper and lower
        // blocks of text.
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, 12f, 7f), "CommonBg/tanchukuang_bg_03b", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, -51f, 7f), "CommonBg/tanchukuang_bg_03b", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, 42f, 7f), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, 26f, 7f), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, -16f, 7f), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, -32f, 7f), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, -32f, 7f), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        return;
    }

    /// <summary>
    /// Looks the id up with the dictionary indexer, so an id missing from UserInfo.cards throws
    /// KeyNotFoundException. One card record feeds all three visuals: for example, Grade 3 gives
    /// three stars and the "TeJi" frame, and Image is appended to "Cards/".
    /// </summary>
    private void CreatPlayerInfoShowCard(int mainId)
    {
        OneCardInfo mainCard = GameDataMng.UserInfo.cards[mainId];
        this.CreatStar(mainCard.Grade);
        this.SetBianKuangTexture(mainCard.Grade);
        this.SetTexture(mainCard.Image);
        return;
    }

    /// <summary>
    /// Lays the page out in fixed coordinates: a header row at y 95, a stats column beside the card
    /// art, and a counts block below with a line under each row. It ends with a close button.
    /// </summary>
    private void CreatPlayerInfoItemText()
    {
        // Only cards with UseStatus above zero are collected. These ids alone feed the attack,
        // defence and HP totals, so cards with zero or negative UseStatus add nothing.
        System.Collections.Generic.List<int> usedCardIds = new System.Collections.Generic.List<int>();
        // Walks the dictionary directly with its struct enumerator, keeping each key whose value
        // passes the UseStatus test.
        System.Collections.Generic.Dictionary<int, OneCardInfo>.Enumerator cardEnumerator = GameDataMng.UserInfo.cards.GetEnumerator();
        while (cardEnumerator.MoveNext()) {
            if (cardEnumerator.Current.Value.UseStatus > 0) {
                usedCardIds.Add(cardEnumerator.Current.Key);
            }
        }
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(-60f, 95f, 0f), "NickName", new StringBuilder().Append(edStr.Inst.GetStr("WAN_JIA")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(-45f, 95f, 0f), "NickNameValue", new StringBuilder().Append(string.Empty).Append(GameDataMng.UserInfo.NickName).ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(53f, 95f, 0f), "Lv", edStr.Inst.GetStr("JI"), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Stored Level is shown plus one, so a stored 0 displays as 1. This is the only value
        // drawn in red.
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(45f, 95f, 0f), "LvValue", (GameDataMng.UserInfo.Level + 1).ToString(), UnityEngine.Color.red, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Text backdrop at z -1, behind the text rows at z -5.
        Goblin.Create(base.transform, "StrengthenResultInfo/textBG", new UnityEngine.Vector3(38f, 37f, -1f), gbd_StrengthenResultInfo.textBG);
        // The same mainCards[0] id is looked up again for CardNameValue below, so the art, stars,
        // frame and name all describe one card.
        this.CreatPlayerInfoShowCard(MainMenuMeths.mainCards[0]);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(15f, 82f, -5f), "CardName", new StringBuilder().Append(edStr.Inst.GetStr("ZHU_JIANG")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(35f, 82f, -5f), "CardNameValue", GameDataMng.UserInfo.cards[MainMenuMeths.mainCards[0]].Name, UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(15f, 65f, -5f), "Rank", new StringBuilder().Append(edStr.Inst.GetStr("PLAYERINFO_RANK")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(45f, 65f, -5f), "RankValue", GameDataMng.UserInfo.ArenaRank.ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Stats grid: labels at x 15, values at x 45, first row at y 55, and each later row 10
        // lower. For example, the third row (rowStep * 2) lands at y 35 and the seventh (rowStep *
        // 6) at y -5.
        int labelX = 15;
        int valueX = 45;
        int topY = 55;
        int rowStep = 10;
        int depthZ = -5;
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)labelX), ((float)topY), ((float)depthZ)), "TotalAttack", new StringBuilder().Append(edStr.Inst.GetStr("ZONG_GONG_JI")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // The attribute name must match "Attack", "Defence" or "HP" exactly, or getAttrSum asserts
        // and leaves that attribute out of the sum.
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)valueX), ((float)topY), ((float)depthZ)), "TotalAttackValue", this.getAttrSum(usedCardIds, "Attack").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)labelX), ((float)(topY - rowStep)), ((float)depthZ)), "TotalDefense", new StringBuilder().Append(edStr.Inst.GetStr("ZONG_FANG_YU")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)valueX), ((float)(topY - rowStep)), ((float)depthZ)), "TotalDefenseValue", this.getAttrSum(usedCardIds, "Defence").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)labelX), ((float)(topY - (rowStep * 2))), ((float)depthZ)), "TotalLife", new StringBuilder().Append(edStr.Inst.GetStr("ZONG_SHENG_MING")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)valueX), ((float)(topY - (rowStep * 2))), ((float)depthZ)), "TotalLifeValue", this.getAttrSum(usedCardIds, "HP").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)labelX), ((float)(topY - (rowStep * 3))), ((float)depthZ)), "TotalSoul", new StringBuilder().Append(edStr.Inst.GetStr("ZONG_WEI_WANG")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Read straight from UserInfo.SoulTotal rather than summed over cards.
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)valueX), ((float)(topY - (rowStep * 3))), ((float)depthZ)), "TotalSoulValue", GameDataMng.UserInfo.SoulTotal.ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)labelX), ((float)(topY - (rowStep * 4))), ((float)depthZ)), "TotalCityNum", new StringBuilder().Append(edStr.Inst.GetStr("PLAYERINFO_LINGDISHU")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)valueX), ((float)(topY - (rowStep * 4))), ((float)depthZ)), "TotalCityNumValue", "099999", UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)labelX), ((float)(topY - (rowStep * 5))), ((float)depthZ)), "FriendShip", new StringBuilder().Append(edStr.Inst.GetStr("YOU_QING_SHU")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Point is shown over a fixed 500. For example, Point 120 prints "120/500".
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)valueX), ((float)(topY - (rowStep * 5))), ((float)depthZ)), "FriendShipValue", new StringBuilder().Append(GameDataMng.UserInfo.Point.ToString()).Append("/").Append(500).ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)labelX), ((float)(topY - (rowStep * 6))), ((float)depthZ)), "TreasureNum", new StringBuilder().Append(edStr.Inst.GetStr("BAO_WU_NUM")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)valueX), ((float)(topY - (rowStep * 6))), ((float)depthZ)), "TreasureNumValue", "99999", UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Counts block: labels at x -45, values at x 20, first row at y -15, and rows 8 apart.
        // Each line sits 5 below its row, giving y -20, -28, -36, -44 and -52.
        int countLabelX = -45;
        int countValueX = 20;
        int countTopY = -15;
        int countRowStep = 8;
        int countDepthZ = -5;
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countLabelX), ((float)countTopY), ((float)countDepthZ)), "CardNum", new StringBuilder().Append(edStr.Inst.GetStr("KA_PAI_SHU")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Shows the size of ownCards, not of the cards dictionary used for the sums.
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countValueX), ((float)countTopY), 0f), "CardNumValue", GameDataMng.UserInfo.ownCards.Count.ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Line under the first count row, at y -15 - 5 = -20.
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, ((float)(countTopY - 5)), ((float)countDepthZ)), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countLabelX), ((float)(countTopY - countRowStep)), ((float)countDepthZ)), "FriendNum", new StringBuilder().Append(edStr.Inst.GetStr("HAO_YOU_SHU")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countValueX), ((float)(countTopY - countRowStep)), ((float)countDepthZ)), "FriendNumValue", new StringBuilder().Append(15).Append("/").Append(30).ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, ((float)((countTopY - 5) - countRowStep)), ((float)countDepthZ)), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countLabelX), ((float)(countTopY - (countRowStep * 2))), ((float)countDepthZ)), "FriendShip", new StringBuilder().Append(edStr.Inst.GetStr("YOU_QING_SHU")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countValueX), ((float)(countTopY - (countRowStep * 2))), ((float)countDepthZ)), "FriendShipValue", new StringBuilder().Append(GameDataMng.UserInfo.Point.ToString()).Append("/").Append(500).ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, ((float)((countTopY - 5) - (countRowStep * 2))), ((float)countDepthZ)), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countLabelX), ((float)(countTopY - (countRowStep * 3))), ((float)countDepthZ)), "BattleWinNum", new StringBuilder().Append(edStr.Inst.GetStr("BATTLE_WIN_NUM")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countValueX), ((float)(countTopY - (countRowStep * 3))), ((float)countDepthZ)), "BattleWinNumValue", "999900", UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, ((float)((countTopY - 5) - (countRowStep * 3))), ((float)countDepthZ)), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countLabelX), ((float)(countTopY - (countRowStep * 4))), ((float)countDepthZ)), "TaofaWinNum", new StringBuilder().Append(edStr.Inst.GetStr("TAOFA_WIN_NUM")).Append(":").ToString(), UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(((float)countValueX), ((float)(countTopY - (countRowStep * 4))), ((float)countDepthZ)), "TaofaWinNumValue", "9999", UnityEngine.Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(0f, ((float)((countTopY - 5) - (countRowStep * 4))), ((float)countDepthZ)), "CommonBtnUI/BaiXian", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        // Close button at y -65. Its callback only calls MainMenuMeths.Inst.SetBtnMainZhuYe and
        // touches nothing on this page.
        ComUICtrl.CreateImageButton(base.gameObject, new UnityEngine.Vector3(0f, -65f, ((float)countDepthZ)), "CommonBtnUI/bigbotton", () => {
                    MainMenuMeths.Inst.SetBtnMainZhuYe();
                    return;
                }, edStr.Inst.GetStr("GUAN_BI"), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        return;
    }

    /// <summary>
    /// Adds one attribute over the given ids using a closure that updates the captured sum. An
    /// empty list returns 0. Each nonzero id must exist in UserInfo.cards or the indexer throws.
    /// For example, ids whose Attack values are 100 and 250 with "Attack" give 350.
    /// </summary>
    private int getAttrSum(System.Collections.Generic.List<int> cards, string arrtName)
    {
        int sum = 0;
        cards.ForEach(delegate(int id) {
                // An id of 0 is skipped without a lookup, so it contributes nothing.
                if (id != 0) {
                    OneCardInfo card = GameDataMng.UserInfo.cards[id];
                    if (arrtName == "Attack") {
                        sum = (sum + card.Attack);
                    } else {
                        if (arrtName == "Defence") {
                            sum = (sum + card.Defence);
                        } else {
                            // Reached only when the name is neither "Attack" nor "Defence". Any
                            // name other than "HP" asserts once per nonzero id and adds nothing.
                            if (arrtName != "HP") {
                                MyDebug.Assert(false, new StringBuilder().Append("Error attrName: ").Append(arrtName).ToString());
                            } else {
                                sum = (sum + card.HP);
                            }
                        }
                    }
                }
                return;
            });
        return sum;
    }

    /// <summary>
    /// Draws num stars in one row at y -7, z -10, starting at x -55 and stepping 8 right. For
    /// example, num 3 places stars at x -55, -47 and -39. Zero or negative num draws none.
    /// </summary>
    private void CreatStar(int num)
    {
        if (num > 0) {
            int starX = -55;
            int starIndex = 0;
            while (starIndex < num) {
                UnityEngine.Vector3 starPos = new UnityEngine.Vector3(((float)starX), -7f, -10f);
                Goblin.CreateSimple(base.gameObject.transform, starPos, "CardGroupItem/Star", default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
                starX = (starX + 8);
                starIndex++;
            }
        }
        return;
    }

    /// <summary>
    /// Builds "Cards/" + cardName. The first call creates the sprite at (-25, 38, -5); later calls
    /// pass the new path to SetCellTexture with 0, 0 on the existing sprite.
    /// </summary>
    public void SetTexture(string cardName)
    {
        string folder = "Cards/";
        string texturePath = new StringBuilder().Append(folder).Append(cardName).ToString();
        if (this.mCardTex == null) {
            this.mCardTex = Goblin.CreateSimple(base.transform, new UnityEngine.Vector3(-25f, 38f, -5f), texturePath, default(System.Nullable<UnityEngine.Rect>), GBE_Anchor.MiddleCenter);
        } else {
            this.mCardTex.SetCellTexture(texturePath, 0, 0);
        }
        return;
    }

    /// <summary>
    /// Grade picks the frame: 0 gives "PuTong", 1 gives "YiBan", and 2 or any other value,
    /// negatives included, gives "TeJi". The path is "StrengthenResultInfo/" plus that name.
    /// </summary>
    private void SetBianKuangTexture(int grade)
    {
        string folder = "StrengthenResultInfo/";
        string frameName = string.Empty;
        switch (grade) {
            case 0:
                frameName = "PuTong";
                break;
            case 1:
                frameName = "YiBan";
                break;
            case 2:
                frameName = "TeJi";
                break;
            default:
                frameName = "TeJi";
                break;
        }
        string texturePath = new StringBuilder().Append(folder).Append(frameName).ToString();
        // The first call creates an async sprite at (-25, 37, -6), one unit lower than the card
        // art. Later calls reload the texture on that same sprite with a null Rect.
        if (this.mBianKuangTex == null) {
            this.mBianKuangTex = ComUICtrl.CreateAsyncTextureSprite(base.gameObject, new UnityEngine.Vector3(-25f, 37f, -6f), texturePath, default(System.Nullable<UnityEngine.Rect>));
        } else {
            this.mBianKuangTex.setDynamicTexture(texturePath, default(System.Nullable<UnityEngine.Rect>));
        }
        return;
    }
}
