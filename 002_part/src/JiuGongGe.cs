using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Nine-grid formation of FormationPage. Grids 0-2 are the first row, 3-5 the middle, 6-8 the
/// last. It starts from UserInfo.Formation (slot to grid; slot 0 is the main card, slot k the
/// vice card k-1 of the working team). Tapping a card selects it (onSelect gets its id); tapping
/// another grid then swaps the two grids, and onBingFa gets the new layout with the effect-button
/// text. getResultIndexs gives the grid of every slot, in slot order.
/// </summary>
public class JiuGongGe : MyPanelBase
{
    private const int GridCount = 9;
    private const float GridW = 35f;
    private const float GridH = 21f;

    private Action<int> onSelect;
    private Action<Dictionary<int, OneCardInfo>, string> onBingFa;

    // slot held by each grid, -1 when none
    private int[] slotOfGrid = new int[GridCount];
    private int slotCount;
    private Goblin[] tiles = new Goblin[GridCount];
    private Card[] cards = new Card[GridCount];
    private int selected = -1;

    public void init(Action<int> onSelect, Action<Dictionary<int, OneCardInfo>, string> onBingFa)
    {
        this.onSelect = onSelect;
        this.onBingFa = onBingFa;

        for (int i = 0; i < GridCount; ++i)
            slotOfGrid[i] = -1;
        foreach (var slot2grid in GameDataMng.UserInfo.Formation)
        {
            slotOfGrid[slot2grid.Value] = slot2grid.Key;
            slotCount = Math.Max(slotCount, slot2grid.Key + 1);
        }
    }

    public override void Start()
    {
        base.Start();

        for (int grid = 0; grid < GridCount; ++grid)
        {
            int g = grid;
            Vector3 pos = new Vector3((grid % 3 - 1) * GridW, (1 - grid / 3) * GridH, 0);
            tiles[grid] = Goblin.Create(transform, "JiuGongGe_Pos", pos, gbd_JiuGongGe.JiuGongGe_Pos);
            UIButton btn = ComUICtrl.CreateEmptyButton(gameObject, pos + new Vector3(0, 0, -3), "Grid" + grid, delegate() { OnGrid(g); });
            btn.SetSize(GridW, GridH);
        }
        Refresh();
    }

    private int CardOfSlot(int slot)
    {
        if (slot == 0)
            return MainMenuMeths.mainCards[0];
        if (slot > 0 && MainMenuMeths.viceCards.Count > slot - 1)
            return MainMenuMeths.viceCards[slot - 1];
        return OneCardInfo.NoCardID;
    }

    private int CardOfGrid(int grid)
    {
        return slotOfGrid[grid] < 0 ? OneCardInfo.NoCardID : CardOfSlot(slotOfGrid[grid]);
    }

    private void OnGrid(int grid)
    {
        if (selected < 0)
        {
            if (CardOfGrid(grid) == OneCardInfo.NoCardID)
                return;
            selected = grid;
            onSelect(CardOfGrid(grid));
        }
        else
        {
            if (grid != selected)
            {
                int slot = slotOfGrid[grid];
                slotOfGrid[grid] = slotOfGrid[selected];
                slotOfGrid[selected] = slot;
                Dictionary<int, OneCardInfo> gridsInfo = GetGridsInfo();
                string bingFaXiaoGuoBtnName = edStr.Inst.GetStr("BING_FA_XIAO_GUO") + "\n(" + FormationPage.FenXiZhenXing(gridsInfo)[bingFaZhuangTaiType.YiDaCheng].Count.ToString() + ")";
                onBingFa(gridsInfo, bingFaXiaoGuoBtnName);
            }
            selected = -1;
        }
        Refresh();
    }

    private void Refresh()
    {
        for (int grid = 0; grid < GridCount; ++grid)
        {
            tiles[grid].SetCellColor(grid == selected ? Color.yellow : Color.white, 0, 0);

            int cardID = CardOfGrid(grid);
            if (cardID == OneCardInfo.NoCardID)
            {
                if (cards[grid] != null)
                {
                    Destroy(cards[grid].gameObject);
                    cards[grid] = null;
                }
                continue;
            }
            if (cards[grid] == null)
                cards[grid] = CreatePanel<Card>(tiles[grid].transform, new Vector3(0, 0, -1));
            cards[grid].SetCardInfo(GameDataMng.UserInfo.cards[cardID], CardType.small);
            cards[grid].transform.localScale = Vector3.one * 0.4f;
        }
    }

    /// <summary>
    /// Grid to card for all nine grids, null for an empty grid.
    /// </summary>
    public Dictionary<int, OneCardInfo> GetGridsInfo()
    {
        Dictionary<int, OneCardInfo> r = new Dictionary<int, OneCardInfo>();
        for (int grid = 0; grid < GridCount; ++grid)
        {
            int cardID = CardOfGrid(grid);
            r.Add(grid, cardID == OneCardInfo.NoCardID ? null : GameDataMng.UserInfo.cards[cardID]);
        }
        return r;
    }

    /// <summary>
    /// The grid of each slot, indexed by slot.
    /// </summary>
    public int[] getResultIndexs()
    {
        int[] r = new int[slotCount];
        for (int grid = 0; grid < GridCount; ++grid)
        {
            if (slotOfGrid[grid] >= 0)
                r[slotOfGrid[grid]] = grid;
        }
        return r;
    }
}
