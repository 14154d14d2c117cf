/*
 * A list row that only draws the HuoDong/txtbg background texture when Start2 runs.
 */
using UnityEngine;

public class RecentHuoDongItem : UIListItemContainer
{
    public override void Start2()
    {
        CreatBg();
    }
    void CreatBg()
    {

        ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 0, 1), "HuoDong/txtbg");

    }
}
