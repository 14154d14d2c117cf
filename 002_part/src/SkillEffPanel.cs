/*
 * Shows a skill announcement: Init stores the card, skill names and side flag, and Start asserts
 * the list is not empty. Start then builds a faded backdrop, the card picture and a list filled
 * one name at a time, and finally places the panel 100 units to one side so Update slides it in.
 * The up flag mirrors the layout, swapping the sides of the card, the list and the start position.
 */
using GameLogic;
using System.Collections.Generic;
using UnityEngine;

public class SkillEffPanel : MyPanelBase
{
    int orgCardID;
    List<string> skillNames;
    bool up;
    public override void Start()
    {
        base.Start();
        MyDebug.Assert(skillNames.Count != 0, "skillNames.Count !");
        ComUICtrl.CreateAsyncTextureSprite(gameObject,
            Vector3.zero, "BattlePage/skill_bg")
            .setColor(Color.white, 0.2f);
        var animageCard =
        ComUICtrl.CreateAsyncTextureSprite(gameObject,
            new Vector3(up ? 35 : -35, 12, -1), "Cards/" + GameDataMng.GameInfo.CardAllInfo[orgCardID].Image);
        animageCard.transform.localScale = Vector3.one * 0.7f;
        animageCard.setColor(Color.white, 0.2f);
        createSkillList();
        this.transform.localPosition =
            new Vector3(up ? -100 : 100, up ? 50 : -50, -40);
    }
    public void Init( int orgCardID,
    List<string> skillNames,bool up)
    {
        this.orgCardID = orgCardID;
        this.skillNames = skillNames;
        this.up = up;
    }
    protected override void Update()
    {
        base.Update();
        // Each frame x shrinks by a fifth and snaps to 0 once its size drops below 1; from 100
        // that takes 21 frames, since 100 * 0.8^21 is about 0.92.
        if(this.transform.localPosition.x!=0)
        {
            Vector3 newPos = this.transform.localPosition;
            newPos.x *= 0.8f;
            if (Mathf.Abs(newPos.x) < 1)
            {
                newPos.x = 0;
            }
            this.transform.localPosition = newPos;
        }
    }
    private void createSkillList()
    {
        var list = ComUICtrl.CreatScrolList(gameObject,
            new Vector3(up ? -30 : 30, -9, -2),
            "skillNames",
            new Vector2(70, 25),
            false,
            UIScrollList.ORIENTATION.VERTICAL);
        int timerIndex = 0;
        foreach (var skillName in skillNames)
        {
            // Per-iteration copy, so each delayed action adds its own name.
            var tempStr = skillName;
            // Names appear at 0.2, 0.7 and 1.2 seconds and so on, 0.5 seconds apart.
            addTimerAction(0.2f + timerIndex * 0.5f, () =>
            {
                var panel = new GameObject();
                panel.AddComponent<UIListItemContainer>();
                ComUICtrl.CreatText(panel, Vector3.zero, tempStr, tempStr, Color.yellow,
                    FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0);
                list.AddItem(panel);
                list.ScrollListTo(1);
            });
            timerIndex += 1;
        }
    }
}
