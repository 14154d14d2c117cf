/*
 * Shows a reward result over a dimmed full-screen background: a dialog with a title, the item's
 * texture, a reward line and a spinning glow behind the texture. SetData must run before Start,
 * and the combined callback it builds is handed to the blink created last.
 */
using UnityEngine;
using System;

class CheckResultPage : PageBase
{
    private string texturePath;
    private int itemNum;
    private string itemName;
    private string add;
    private Action action;

    public void SetData(string texturePath, int itemNum, string itemName, string add, Action action = null)
    {
        this.texturePath = texturePath;
        this.itemNum = itemNum;
        this.itemName = itemName;
        this.add = add;

        this.action = action;
        // Appending DestroySelf after the caller's action makes the callback run the caller's
        // action first and then destroy the page; with a null action the delegate is just
        // DestroySelf.
        this.action += DestroySelf;
    }

    public override void Start()
    {
        base.Start();

        //总的背景
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, default(Vector3), 0.5f);

        Goblin cardinfoPanel = Goblin.CreateSimple(this.transform, new Vector3(0, 0, -1), "TiaoZhan/tanchukuang");
        ComUICtrl.CreatText(cardinfoPanel.gameObject, new Vector3(0, 38, -10), "Title", edStr.Inst.GetStr("COMMON_TIP_COLOR") + edStr.Inst.GetStr("ZHANG_DAN"), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);


        Goblin backGround = Goblin.CreateSimple(cardinfoPanel.transform, new Vector3(0, 3.7f, -10), texturePath);

        string format = edStr.Inst.GetStr("NING_HUO_DE_LE");
        // The localized format gets itemNum, the LIANG_CI string and itemName as arguments 0, 1
        // and 2; add, if non-empty, goes on a new line below.
        string name = string.Format(format, itemNum, edStr.Inst.GetStr("LIANG_CI"), itemName);
        if (!string.IsNullOrEmpty(add))
            name += "\n" + add;
        ComUICtrl.CreatText(cardinfoPanel.gameObject, new Vector3(0, -8.5f, -10), "Reward", name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 100, 0);

        // 创建背景动画
        Goblin gainCard = Goblin.CreateSimple(backGround.transform, new Vector3(-0.2968137f, 1.35097f, 5), "GainCardInfo/guang");

        gainCard.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        gainCard.transform.localRotation = new Quaternion(30, 0, 0, 0);

        iTween.PunchScale(gainCard.gameObject, new Vector3(10, 10, 0), 3);

        // Spins the glow 360 degrees about z every 3 seconds at constant speed, looping.
        iTween.RotateAdd(gainCard.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        ComUICtrl.CreateBlink(this.gameObject, this.action);
    }
}
