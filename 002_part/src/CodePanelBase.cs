/*
 * Base for the two invite-code tabs: it holds a list of strings and shows them in a vertical
 * scroll list. Start creates the list, so a subclass must call ShowText after base.Start and after
 * SetData has supplied the strings. The first string becomes a title item and each later string
 * becomes a content item.
 */
using System.Collections.Generic;
using UnityEngine;
 
class CodePanelBase : MyPanelBase
{
    protected List<string> textList;
    private UIScrollList scrollList;
    private float y_Text = -17;
    private Vector2 Vector2 = new Vector2(120, 80);
    /// <summary>
    /// Vertical position that subclasses use for their button row.
    /// </summary>
    protected float y_Btn = 38;
    public void SetData(List<string> textList)
    {
        this.textList = textList;
    }
 
    public override void Start()
    {
        base.Start();
        float topY = 27;
        float bottomY = -45;
        // The list is centred between topY and bottomY: the centre is (27 + -45) / 2 = -9 and the
        // height is 27 - (-45) = 72.
        scrollList = ComUICtrl.CreatScrolList(this.gameObject, new Vector3(0, (topY + bottomY) / 2f, -1), "TextList", new Vector2(120, topY - bottomY), false, UIScrollList.ORIENTATION.Vertical, 0f);
    }
 
    protected void ShowText()
    {
        // textList must be set; an empty list adds no items at all.
        if (textList.Count > 0)
        {
            var header = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            ComUICtrl.CreatText(header.gameObject, new Vector3(0, 0, -1), "Title", textList[0], Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 114);
            scrollList.AddItem(header);
        }
        else
        {
            return;
        }

        // Items start at index 1 because index 0 was used as the title, so they are named
        // Content_1, Content_2 and so on.
        for (int i = 1; i < textList.Count; i++)
        {
            var item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            ComUICtrl.CreatText(item.gameObject, new Vector3(0, 0, -1), "Content_" + i, textList[i], Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 114);
            scrollList.AddItem(item);
        }
    }
}
