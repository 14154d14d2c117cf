/*
 * Base panel for upgrade screens: a dark full-screen backdrop far back at z 20 and a background
 * image. SetLvUpObj adds a texture that springs into place. OnReturn can be overridden and by
 * default destroys the panel. UpgradeData holds a stat's type label with its old and new values as
 * strings.
 */
using UnityEngine;

public class UpgradeBase : MyPanelBase
{
    public UpgradeBase()
    {
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, new Vector3(0, 0, 20), .8f);

        Goblin.CreateSimple(this.transform, new Vector3(0, -3.684012f, 5), "CommonBg/LoadingUIBG", new Rect?(), GBE_Anchor.MiddleCenter);
    }

    protected virtual void OnReturn()
    {
        DestroySelf();
    }

    public void SetLvUpObj(string texturePath )
    {
        GameObject obj = ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, 320 - 252.5f, -2), texturePath).gameObject;
        obj.transform.localScale = Vector3.one;
        // MoveFrom starts the sprite 20 units below its final y and brings it back over one second
        // with an elastic ease.
        iTween.MoveFrom(obj.gameObject, iTween.Hash("y", obj.transform.position.y - 20, "time", 1, "easeType", iTween.EaseType.easeOutElastic));
    }

}
public class UpgradeData
{
    public string upTypeStr { get; set; }
    public string upOrgValue{ get; set; }
    public string upCurValue { get; set; }
    public UpgradeData( string upTypeStr,string upOrgValue, string upCurValue)
    {
         this.upTypeStr = upTypeStr;
         this.upOrgValue = upOrgValue;
         this.upCurValue = upCurValue;
    }
}
