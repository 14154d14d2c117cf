/*
 * Tabbed page that switches between the item panel and the HuFu panel. Init sets the starting tab
 * and scroll offset before Start. Start creates one tab button per PanelType and then opens the
 * starting tab. Each tab switch destroys the panel container and builds the chosen panel inside a
 * fresh one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class DaoJuPage : PageBase
{
    public enum PanelType
    {
        Item,
        HuFu,

    }
    GameObject panelsRoot;
    /// <summary>
    /// Defaults to Item, the first enum value, when Init is not called.
    /// </summary>
    PanelType startPanel;
    /// <summary>
    /// Indexed by the PanelType value, so the order must match the enum.
    /// </summary>
    string[] tabNames = new string[] { edStr.Inst.GetStr("MAINMENU_DAOJU"), edStr.Inst.GetStr("HU_FU") };
    List<TexStateButton> tabButtons = new List<TexStateButton>();
    /// <summary>
    /// Top edge handed to each panel and y position of the divider line.
    /// </summary>
    float y_Start = 54.96204f;

    float scrollTo = 0;

    PageFromType pageFrom = PageFromType.Nothing;
    public void Init(PanelType startPanel, float scrollTo = 0,PageFromType pagefrom = PageFromType.Nothing)
    {
        this.startPanel = startPanel;
        this.scrollTo = scrollTo;
        this.pageFrom = pagefrom;
    }

    public override void Start()
    {
        base.Start();
        this.createTabPanelsRoot();
        // Covers both PanelType values. Buttons sit 38.5 apart, at x ≈ -44.65 for Item and x ≈
        // -6.15 for HuFu.
        for (int i = 0; i <= 1; i++)
        {
            // Declared inside the loop so each click handler captures its own tab value, not the
            // final loop counter.
            PanelType panelType = (PanelType)i;
            TexStateButton tabButton = ComUICtrl.CreateTexStateButton(gameObject, new Vector3(-44.65062f + 38.5f * i, 62.0946f, -200f), "CommonBtnUI/tex_button", () =>
            {
                this.SetTabState(panelType);
            }, tabNames[i]);
            this.tabButtons.Add(tabButton);
        }
        Goblin.CreateSimple(transform, new Vector3(0, y_Start, -200f), "CommonBtnUI/bg_xian", null, GBE_Anchor.Center);
        this.SetTabState(this.startPanel);
    }

    /// <summary>
    /// Replacing the root removes the previous tab's panel together with its scroll list.
    /// </summary>
    void createTabPanelsRoot()
    {
        if (this.panelsRoot != null)
        {
            UnityEngine.Object.Destroy(this.panelsRoot);
        }
        this.panelsRoot = new GameObject("PanelsRoot");
        this.panelsRoot.transform.parent = this.transform;
        this.panelsRoot.transform.localPosition = new Vector3(0f, 0f, 10);
        this.panelsRoot.transform.localRotation = Quaternion.identity;
        this.panelsRoot.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Every tab is reset to state 1 and enabled, then the chosen tab is shown pressed and disabled
    /// so it cannot be clicked again. The panel spans from y_Start down to BG_Botton_Y converted to
    /// local units, and is scrolled to the stored scrollTo.
    /// </summary>
    void SetTabState(PanelType photoType)
    {
        createTabPanelsRoot();
        foreach (TexStateButton button in tabButtons)
        {
            button.SetButtonState(1);
            button.controlIsEnabled = true;
        }
        this.tabButtons[(int)photoType].SetButtonState((int)StateButtonState.Pressed);
        this.tabButtons[(int)photoType].controlIsEnabled = false;
        switch (photoType)
        {
            case PanelType.Item:
                MyPanelBase.CreatePanel<DaoJuPanel>(panelsRoot.transform, Vector3.zero).SetData(y_Start, BG_Botton_Y / UIManager.ScreenPos2LocalPos, scrollTo);
                DelPage();
                break;
            case PanelType.HuFu:
                MyPanelBase.CreatePanel<HuFuPanel>(panelsRoot.transform, Vector3.zero).SetData(y_Start, BG_Botton_Y / UIManager.ScreenPos2LocalPos, scrollTo);
                DelPage();
                break;

            default:
                MyDebug.Assert(false, "Assert error!");
                break;
        }
    }

    void DelPage()
    {
        this.pageFrom = PageFromType.Nothing;
    }
}
