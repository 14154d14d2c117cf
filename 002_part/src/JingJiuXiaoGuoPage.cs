/*
 * Builds a page that shows the user's ToastAdd counter and, in a horizontal scroll list, one
 * JingJiuBuffItem per entry of GameInfo.ToastBuff. Each item receives RefreshPage, so after a buy
 * or a cancel the counter is read again and the whole list is rebuilt. Closing the page runs
 * BackCallback and then destroys the page object.
 */
using System;
using UnityEngine;

public class JingJiuXiaoGuoPage:PageBase{
    private NumberSprite numZuijiudu;
    private SpriteText txtMan;

    private UIScrollList scrollList;
    public System.Action BackCallback;
    public override int BG_Top_Y
    {
        get
        {
            return 449;
        }
    }
    void Start()
    {
        Goblin title = Goblin.CreateSimple(transform, new Vector3(0, 95, -200), "TiaoZhan/tiao_1");
        SpriteText titletext = ComUICtrl.CreatText(title.gameObject, new Vector3(0, 0, -1), "title", edStr.Inst.GetStr("TITAL_ZUI_JIU_EFFECT_TEXT"),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100);
        titletext.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        Goblin.CreateSimple(transform, new Vector3(0, 71.5f, 10f), "JingJiu/bg");
        Goblin cloud = Goblin.CreateSimple(transform, new Vector3(120, 66f, 9f), "JingJiu/yun");
        // The cloud moves at constant speed from its start at x 120 to x -120 over 30 seconds,
        // then restarts from the beginning.
        iTween.MoveTo(cloud.gameObject, iTween.Hash("x", -120, "time", 30, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        GameObject tishi = new GameObject("tishi");
        tishi.transform.parent = transform;
        tishi.transform.localPosition = new Vector3(-41, 0f, 0f);
        SpriteText stipText = ComUICtrl.CreatText(tishi.gameObject, new Vector3(14.6f, 81f, -201) , "tipText", edStr.Inst.GetStr("JING_JIU_XIAO_GUO_TIP"),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100);
        // The backing rectangle is sized from the text's boundary converted with
        // ScreenPos2LocalPos. The negative half offsets centre it, and 28 and 18 units of padding
        // are added. The -1 x scale mirrors it, and the colour makes it half-transparent black.
        Goblin tiptextbg = Goblin.CreateSimple(stipText.transform, gbd_JingJiu.txtbg,
            new Rect(-stipText.boundary.x * UIManager.ScreenPos2LocalPos / 2, -stipText.boundary.y * UIManager.ScreenPos2LocalPos / 2, stipText.boundary.x * UIManager.ScreenPos2LocalPos + 28, stipText.boundary.y * UIManager.ScreenPos2LocalPos+18)
            , "JingJiu/txtbg");
        tiptextbg.transform.localPosition = new Vector3(4, -3, 1);
        tiptextbg.transform.localScale = new Vector3(-1, 1, 1);
        tiptextbg.SetCellColor(new Color(0, 0, 0, 0.5019608f));

        GameObject zuijiudu = new GameObject("zuijiudu");
        zuijiudu.transform.parent = transform;
        zuijiudu.transform.localPosition = new Vector3(-35, 64, 0);
        Goblin.CreateSimple(zuijiudu.transform, new Vector3(0,0,0), "JingJiu/zuijiudu");
		numZuijiudu = ComUICtrl.CreateNumSprite(zuijiudu, new Vector3(6, 0, 0), "ImageNum/LevelNum", 40,NumberSprite.Align.Left);
        txtMan = ComUICtrl.CreatText(zuijiudu, new Vector3(32, -2.5f, 0), "man", edStr.Inst.GetStr("ZUI_JIU_DU_MAN"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100);
        updateZuijiudu();
        //列表
        scrollList = CreatScrolList(new Vector3(0, 0, 0), "list", new Vector2(135f,  103.6f), false, UIScrollList.ORIENTATION.HORIZONTAL);
        CreateList();
        //返回
		ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -59.5f, 0), (System.Action)(() =>
			{
                back();
			}), edStr.Inst.GetStr("FAN_HUI"), "CommonBtnUI/tex_button", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
    }
    private void updateZuijiudu()
    {//醉酒度
        int zuijiudu = GameDataMng.UserInfo.ToastAdd;
        numZuijiudu.SetNumber(zuijiudu.ToString());
        // The full marker appears only when ToastAdd equals exactly 100.
        if (zuijiudu == 100)
        {
            txtMan.active = true;
        }
        else
        {
            txtMan.active = false;
        }
    }
    private void CreateList()
    {
        // Clearing first keeps RefreshPage from adding a second set of items on top of the old
        // ones.
        scrollList.ClearList(true);
        foreach (var key in GameDataMng.GameInfo.ToastBuff)
        {
			JingJiuBuffItem item = ComUICtrl.CreateComponent<JingJiuBuffItem>(transform, new Vector3(0, 0, -2f));
			// Each item keeps RefreshPage, which rebuilds the list and replaces that item too.
			item.SetData(key.Value, RefreshPage);
            scrollList.AddItem(item);
        }
    }
    private void RefreshPage()
    {
        updateZuijiudu();
        CreateList();
    }

    private void back()
    {
        // A null BackCallback is skipped; the callback runs before the page object is destroyed.
        if (BackCallback != null)
            BackCallback();
        Destroy(gameObject);
    }
}
