/*
 * Shows a side-by-side comparison of a battle's attacking and defending cards. SetData stores the
 * BattleInfo, and Start then builds the backgrounds and fills two scroll lists, attackers on the
 * left and defenders on the right. While filling them, SetList sums each side's strength. Start
 * passes both sums to CreateTop, which shows both players' names and levels and a two-colour bar
 * that splits in proportion to those sums. CreateBottom adds a button that destroys the panel.
 */
using UnityEngine;
using System.Collections.Generic;

class MilitaryComparePanel : MyPanelBase
{
    Goblin bG;
    Goblin bg_Top;
    Goblin bG_Bottom;

    /// <summary>
    /// Must be set through SetData before Start runs, since Start reads its card dictionaries and
    /// both players.
    /// </summary>
    BattleInfo fightResult;
    public MilitaryComparePanel()
    {
    }
    public void SetData(BattleInfo fightResult)
    {
        this.fightResult = fightResult;
    }
    public override void Start()
    {
        base.Start();
        bG = Goblin.Create(transform, "BG", Vector3.back, gbd_Help.HelpBG);
        bg_Top = Goblin.Create(transform, "Top", new Vector3(0, 70.84799f, -10), gbd_Help.HelpBG_Top_2);
        // The bottom strip is parented to the background, not to the panel, so it moves with bG.
        bG_Bottom = Goblin.Create(bG.transform, "Bottom", new Vector3(0, -76.05672f, -10), gbd_Help.HelpBG_Bottom);
        Vector2 viewArea = new Vector2(66,114);
        int attack=SetList(fightResult.attackCards, new Vector3(-31,-4.886079f, -1), viewArea);
        int defence=SetList(fightResult.defenseCards, new Vector3(31,-4.886079f, -1), viewArea);
        // CreateTop needs both sums, so both lists must be built before it runs.
        CreateTop(attack, defence);
        CreateBottom();
    }
    void CreateTop(int mine, int enemy)
    {
        ComUICtrl.CreatText(bg_Top.gameObject, new Vector3(0,14.42734f, -1), "Title", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("COMPARE"), Color.white, FontSize.BIG);
        Goblin goblin = Goblin.Create(bg_Top.transform, "NameBG", new Vector3(-58.7696f,1.140411f, -1), gbd_CommonBg.biaoti_bg2);
     SpriteText name= ComUICtrl.CreatText(goblin.gameObject, new Vector3(26.67822f, 3.936127f, -1), "MyName", edStr.Inst.GetStr("COMMON_BlUE") + fightResult.attackPlayer.NickName, Color.white, FontSize.BIG);
            CreateText(name.gameObject, edStr.Inst.GetStr("COMMON_BlUE") + edStr.Inst.GetStr("DENG_JI") + ":" + (fightResult.attackPlayer.Level + 1), new Vector3(-16.45886f, -7.81913f));
             goblin = Goblin.Create(bg_Top.transform, "NameBG", new Vector3(5.038341f, 1.140411f, -1), gbd_CommonBg.biaoti_bg2);
         SpriteText enemyName= ComUICtrl.CreatText(goblin.gameObject, new Vector3(26.67822f, 3.936127f, -1), "EnemyName", edStr.Inst.GetStr("COMMON_RED") + fightResult.defensePlayer.NickName, Color.white, FontSize.BIG);
            CreateText(enemyName.gameObject, edStr.Inst.GetStr("COMMON_RED") + edStr.Inst.GetStr("DENG_JI") + ":" + (fightResult.defensePlayer.Level + 1), new Vector3(16.45886f, -7.81913f));
      SpriteText compared= ComUICtrl.CreatText(bg_Top.gameObject, new Vector3(0, -4.786087f, -1), "Compare", edStr.Inst.GetStr("MilitaryCOMPARE"), Color.white, FontSize.BIG);
            // The bar gets the attacker's share of the combined strength; for sums 300 and 200 the
            // percent is 300 / 500 = 0.6.
            CreateMilitaryBar(compared.transform, (float)mine / (mine + enemy), new Vector3(0, -6.660797f, -1));
    } 
   /// <summary>
   /// Cuts the same source rectangle between a blue and a red sprite at the given fraction, then
   /// shifts each piece so the two meet edge to edge. Each piece carries its own percent label.
   /// </summary>
   GameObject CreateMilitaryBar(Transform parent,float percent,Vector3 pos)
   {
       MyDebug.Log("percent : " + percent);
       GameObject result = new GameObject("MilitaryCompareBar");
       result.transform.parent = parent;
       result.transform.localPosition = pos;
       result.transform.localScale = Vector3.one;
       result.transform.localRotation = Quaternion.identity;
     
       // The percent is truncated and the enemy label shows 100 minus it, so the two labels always
       // total 100; 0.666 gives 66 and 34.
       int tmpPerNumber = (int)(percent * 100);
       string path = "CommonBg/ProgressBar_Full_";
       AsyncTextureSprite blue = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(result, Vector3.zero, path + "blue");
       AsyncTextureSprite red=ComUICtrl.CreateAsyncTextureSprite_ScreenPos(result, Vector3.zero, path + "red");
       Rect rect = blue.SrcTexRect;
       float width = rect.width * percent;
       blue.SetRect(new Rect(rect.x, rect.y, width, rect.height));
       red.SetRect(new Rect(rect.x+rect.width*percent, rect.y, rect.width-width, rect.height));
       // With a width of 200 and percent 0.6, blue is 120 wide and moves left by 40 to span
       // -100..20. Red is 80 wide and moves right by 60 to span 20..100.
       blue.transform.localPosition += ComUICtrl.screenPos2WorldPos(new Vector3(-(rect.width-width) / 2,0));
       red.transform.localPosition += ComUICtrl.screenPos2WorldPos(new Vector3(width / 2,0));
       ComUICtrl.CreatText(blue.gameObject, Vector3.back, "MyPercent", edStr.Inst.GetStr("COMMON_YELLOW") + tmpPerNumber + edStr.Inst.GetStr("PERCENT"), Color.white, FontSize.BIG);
       ComUICtrl.CreatText(red.gameObject, Vector3.back, "EnemyPercent", edStr.Inst.GetStr("COMMON_YELLOW") + (100 - tmpPerNumber) + edStr.Inst.GetStr("PERCENT"), Color.white, FontSize.BIG);
       return result;
   }
    void CreateBottom()
    {
        ComUICtrl.CreateTexButton(bG_Bottom.gameObject, new Vector3(0, 0, -1), Back, edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/red_button");
        ComUICtrl.CreateAsyncTextureSprite(bG_Bottom.gameObject, new Vector3(0, -17.65f, 1), "CommonBg/LoadingUIBG", new Rect?(new Rect(0, 900, 640, 60)));

    }
   /// <summary>
   /// Adds one CompareItem per card to a new vertical scroll list. Each item's GameObject is named
   /// after its card ID. Returns the side's total of HP + Attack + Defense; a card with 100, 30 and
   /// 20 adds 150, and an empty dictionary returns 0.
   /// </summary>
   int SetList(Dictionary<int,BattleCardInfo> cards,Vector3 pos,Vector2 viewArea)
    {
        int powerView  = 0;
     UIScrollList scrolList= ComUICtrl.CreatScrolList(this.bG.gameObject, pos, "Player", viewArea, false, UIScrollList.ORIENTATION.VERTICAL, 3);
        foreach(var i in cards)
        {
            GameObject go = new GameObject(string.Empty + i.Value.ID);
            CompareItem item= go.AddComponent<CompareItem>();
            item.SetData(i.Value);

             scrolList.AddItem(item);
             powerView += i.Value.HP;
             powerView += i.Value.Attack;
             powerView += i.Value.Defense;
        }
        return powerView;
    }
    /// <summary>
    /// Creates a centred text with a line below it, placed 2 units under the text's lower half. The
    /// line is scaled horizontally from the text's measured width, so it follows the string's
    /// length.
    /// </summary>
    SpriteText CreateText(GameObject parent, string textInfo,Vector3 pos)
    {
       SpriteText spriteText= ComUICtrl.CreatText(parent, pos, "Text", textInfo, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, 0, 100, 0);
   Goblin line=Goblin.CreateSimple(spriteText.transform, new Vector3(0, -spriteText.boundary.y/2-2), "CommonBtnUI/BaiXian", new Rect?(), GBE_Anchor.MiddleCenter);
   line.transform.localScale = new Vector3(spriteText.boundary.x * UIManager.ScreenPos2LocalPos / 300, 0.5f, 1);

       return spriteText;
    }


    void Back()
    {
        GameObject.Destroy(gameObject);
    }
}
