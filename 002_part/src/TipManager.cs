/*
 * Holds a static reference to itself once started. In any frame where exactly two Tip components
 * sit under it, it destroys the first one found, so only the later one stays.
 */
using UnityEngine;
public class TipManager : UIPanel
{
    public static TipManager instance = null;
    public override void Start()
    {
        base.Start();

        instance = this;
    }

    // 在该游戏对象中不希望被Tween掉这部分代码
    protected void Update() //update和myupdate有冲突,不能用myupdate
    {
        if (GetComponentsInChildren<Tip>().Length == 2)
        {
            for (int i = 0; i < GetComponentsInChildren<Tip>().Length - 1; i++)
            {
                if (GetComponentsInChildren<Tip>()[i] != null)
                {
                    Destroy(GetComponentsInChildren<Tip>()[i].gameObject);
                }
            }
        }
    }
}
