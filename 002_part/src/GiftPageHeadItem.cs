/*
 * Header row whose back and confirm buttons are created in Awake with no callbacks. Callers attach
 * handlers afterwards through the write-only BackBtnAction and EnterBtnAction setters, which need
 * Awake to have run.
 */
using UnityEngine;
using System;

public class GiftPageHeadItem:CardListItemBase
{
   private TexButton BackBtn;
   private TexButton EnterBtn;
    protected override void Awake()
    {
        base.Awake();
        BackBtn = CreateLeftButton(edStr.Inst.GetStr("FAN_HUI"),null);
        EnterBtn = CreateRightButton(edStr.Inst.GetStr("QUE_DING"), null);
    }

    public Action BackBtnAction
    {
        set
        {
            BackBtn.ButtonCallBack = value;
        }
    }

    public Action EnterBtnAction
    {
        set
        {
            EnterBtn.ButtonCallBack = value;
        }
    }

    public override void updateCtrls()
    {
        base.updateCtrls();
    }
}
