/*
 * Plays a reward pop-up. One of the setters must build the sprite or text before Start, which
 * shrinks it to 0.35, moves it up and then scales it to the stored target. When that scale
 * finishes, CreatText shows "+" and the amount in its place and removes the sprite. When the text
 * has finished growing, the whole object is destroyed.
 */
using UnityEngine;

// 获得物品动画   物品数  物品获得效果 
public class TongQianAnimation : MonoBehaviour
{
    int tongQianNum;
    string texturePath;
    GameObject tongQianObj;
    HuoDeYuanBaoOrGold huoDeType;
    Vector3 objScale;

    /// <summary>
    /// 数值变化数值  对象贴图路径
    /// </summary>
    public void SetTongQianNum(int tongQianNum, string texturePath, HuoDeYuanBaoOrGold huoDeType)
    {
        this.tongQianNum = tongQianNum;
        this.texturePath = texturePath;
        this.huoDeType = huoDeType;

        tongQianObj = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(0, 0, 0), texturePath).gameObject; ;
        // z is 0 here, but ScaleTo in Start passes only x and y, so the depth scale stays at the 1
        // that Start sets.
        objScale = new Vector3(0.6f, 0.5f);
    }

    public void SetText(string text,int exp)
    {
        tongQianObj = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, 0), "ExpAdd", text, Color.yellow, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100).gameObject;
        tongQianNum = exp;
        objScale = new Vector3(2f,2f,1);
    }


    void Start()
    {
        tongQianObj.transform.localScale = new Vector3(0.35f, 0.35f, 1);

        // Rises 10 units for yuanBao and 8 for any other type, over 0.3 s. The scale below waits
        // 0.4 s, so it begins after this move has ended.
        iTween.MoveTo(tongQianObj, iTween.Hash("y", transform.position.y + (huoDeType == HuoDeYuanBaoOrGold.yuanBao ? 10 : 8), "time", 0.3f, "EaseType", iTween.EaseType.easeInOutBack));  // 移动
        iTween.ScaleTo(tongQianObj, iTween.Hash("x", objScale.x, "y", objScale.y, "time", 0.4f, "onComplete", "CreatText", "onCompleteTarget", gameObject, "EaseType", iTween.EaseType.easeInSine, "delay", 0.4f));
        SEManager.playSE("Audios/yuanbao");
    }

    void CreatText()
    {
        SpriteText text = ComUICtrl.CreatText(gameObject, tongQianObj.transform.localPosition, "tongQianNum", edStr.Inst.GetStr("COMMON_TIP_COLOR") + "+" + tongQianNum.ToString()
            , Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);

        iTween.ScaleTo(text.gameObject, iTween.Hash("x", 2, "y", 2, "z", 2, "time", 0.4f, "onComplete", "DestroySelf", "onCompleteTarget", gameObject,
            "EaseType", iTween.EaseType.easeInSine));

        if (tongQianObj != null)
            Destroy(tongQianObj);
    }

    void DestroySelf()
    {
        Destroy(gameObject);
    }
}
