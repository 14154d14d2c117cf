using UnityEngine;

/// <summary>
/// Shows notices for what cannot be done right now, as a short tip over the pages.
/// </summary>
public class ErrorMgr
{
    private static ErrorMgr inst;

    public static ErrorMgr Inst
    {
        get
        {
            if (inst == null)
            {
                inst = new ErrorMgr();
            }
            return inst;
        }
    }

    /// <summary>
    /// Shows the notice of a page that is not open.
    /// </summary>
    public void TipWindow(PageTaoFaZuDui page)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(page.Message, 2.5f);
    }
}
