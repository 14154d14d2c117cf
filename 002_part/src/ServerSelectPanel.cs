/*
 * Shows a server-choice popup. It builds a frame with two headings, a button for the current
 * server, and a scrolling list of every server, two per row. Clicking any button sets
 * ServerURL.instance.Url and ExtDataUp.nowSelectedServer. It then updates the label and type icon
 * on the caller's SelectBtn and closes the panel, so SelectBtn must be set before a click. The tl
 * and br corners set the list area and the two DigSizeHole images.
 */
using UnityEngine;

public class ServerSelectPanel : MyPanelBase
{
    TexButton selectBtn;

    Vector2 tl;
    Vector2 br;

    public TexButton SelectBtn
    {
        set
        {
            selectBtn = value;
        }
    }

    public override void Start()
    {
        base.Start();

        Goblin go = Goblin.CreateSimple(transform, Vector3.back, "Server/kuang");

        ComUICtrl.CreatText(go.gameObject, new Vector3(0, 41.35071f, -20f), "ZuiJin", edStr.Inst.GetStr("ZUI_JIN_DENG_LU"), Color.white, FontSize.BIG).transform.localScale = new Vector3(1.31692f, 1.31692f, 1);
        ComUICtrl.CreatText(go.gameObject, new Vector3(0, 12.379f, -20f), "SuoYou", edStr.Inst.GetStr("SUO_YOU_FU_WU_QI"), Color.white, FontSize.BIG).transform.localScale = new Vector3(1.098126f, 1.098126f, 1);

        Goblin.CreateSimple(go.transform, new Vector3(0.5501728f, 37.13664f, -20f), "Server/xian");
        Goblin.CreateSimple(go.transform, new Vector3(0.2750874f, 8.527664f, -20f), "Server/xian");

        // The half-gap between the two columns, 40.625*2/3 ≈ 27.08. The current server's button
        // uses the left column.
        float space = (40.625f - 0f) * (2f / 3f);
        CreateBtn(gameObject, ExtDataUp.curGameServer, new Vector3(-space, 25.68041f, -20f));

        // Corners of the list area relative to the frame. The list measures 81.4167 wide by
        // 3.4375+39.6875 = 43.125 high and is centred on them.
        tl = new Vector2(go.transform.localPosition.x - 82f * 0.5f, go.transform.localPosition.y + 6.875f * 0.5f);
        br = new Vector2(go.transform.localPosition.x + 80.8333f * 0.5f, go.transform.localPosition.y - 79.375f * 0.5f);

        UIScrollList sl = ComUICtrl.CreatScrolList(gameObject, new Vector3(0, (tl.y + br.y) / 2f, -5f), "BtnList", new Vector2(br.x - tl.x, tl.y - br.y), false, UIScrollList.ORIENTATION.VERTICAL, 2f);
        Vector3 itemPos = Vector3.zero;
        for (int i = 0; i < ExtDataUp.GameServerList.Length; ++i)
        {
            UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            // Flipping the sign alternates columns: the first server in a row goes left, at
            // -27.08, and the second goes right. Each full row flips twice, so every row starts on
            // the left. With an odd count, the last row has only a left button.
            CreateBtn(item.gameObject, ExtDataUp.GameServerList[i], new Vector3(space *= -1, 0));
            if (i < ExtDataUp.GameServerList.Length - 1) 
            {
                // Uses the next server in the same row, so the loop moves on two servers per row.
                ++i;
                CreateBtn(item.gameObject, ExtDataUp.GameServerList[i], new Vector3(space *= -1, 0));
            }
            sl.AddItem(item.gameObject);
        }

        ComUICtrl.DigSizeHole(gameObject, "ShouYe/myhome", new Vector3(0f, 0f, -10f), new Rect(0f, 0f, 640f, 960f), tl, br);
        ComUICtrl.DigSizeHole(gameObject, "Server/kuang", new Vector3(0f, 0f, -15f), new Rect(0f, 0f, 482f, 457f), tl, br);
    }

    void CreateBtn(GameObject parent, ExtDataUp.GameServerInfo gameServer, Vector3 pos)
    {
        ImageButton btn = ComUICtrl.CreateImageButton(parent, pos, "CommonBtnUI/botton", () =>
        {
            ServerURL.instance.Url = gameServer.baseUrl;
            ExtDataUp.nowSelectedServer = gameServer;
            selectBtn.spriteText.Text = gameServer.Name;
            Goblin go = selectBtn.gameObject.GetComponentInChildren<Goblin>();
            // Removes the first Goblin under the select button, its old type icon, before adding
            // the new one.
            if (go) GameObject.Destroy(go.gameObject);
            Goblin.CreateSimple(selectBtn.transform, new Vector3(11f, 8.349136f, -2f), "Server/type_" + ExtDataUp.nowSelectedServer.type);
            // Closes the popup once the choice is made.
            Destroy(gameObject);
        }, gameServer.Name);
        Goblin.CreateSimple(btn.transform, new Vector3(11f, 5.5f, -2f), "Server/type_" + gameServer.type);
    }
}
