/*
 * Panel whose Start only runs the MyPanelBase start.
 */
using UnityEngine;

class LiBaoPanel : MyPanelBase
{

    public override void Start()
    {
        base.Start();
    }
}
