/*
 * Base list row for an item: Start2 builds the shared background, the image named by
 * itemInfo.Image under "DaoJu/", the item name and a wrapped description, and subclasses add more
 * on top.
 */
using UnityEngine;

public class DaoJuNodeBase : UIListItemContainer
{
    /// <summary>
    /// Read by Start2, so it must be assigned before Start2 runs; DaoJuNode assigns it in
    /// SetCardIDInfo.
    /// </summary>
    protected OneItemInfo itemInfo;

    public override void Start2()
    {
        base.Start2();

        Goblin mod;
        mod = Goblin.Create(transform, "CardGroupItem/CardGroupItemBG", new Vector3(0f, 0f, 2f), gbd_CardGroupItem.CardGroupItemBG);
        mod = Goblin.CreateSimple(transform, new Vector3(-45.9791f, -1.426338f, -1), "DaoJu/" + itemInfo.Image);
        ComUICtrl.CreatText(gameObject, new Vector3(-4, 19, 0), "daoJuName",
                itemInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        ComUICtrl.CreatText(gameObject, new Vector3(-22.8f, 13.8f, 0), "daoJuInfo",
                itemInfo.Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 85);
    }
}
